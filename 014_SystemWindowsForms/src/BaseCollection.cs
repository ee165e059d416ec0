/*
 * Implements ICollection by forwarding Count, CopyTo and GetEnumerator to the protected List
 * property, which a derived class overrides to supply the backing ArrayList.
 */
using System;
using System.Collections;

namespace System.Windows.Forms {
    public class BaseCollection : MarshalByRefObject, ICollection {

        public virtual int Count {
            get {
                return List.Count;
            }
        }

        public void CopyTo(Array ar, int index) {
            List.CopyTo(ar, index);
        }

        public IEnumerator GetEnumerator() {
            return List.GetEnumerator();
        }

        public bool IsReadOnly {
            get {
                return false;
            }
        }

        public bool IsSynchronized {
            get {
                return false;
            }
        }

        public object SyncRoot {
            get {
                return this;
            }
        }

        /// <summary>
        /// Each forwarding member dereferences this property, so a derived class must override it
        /// to return a non-null list.
        /// </summary>
        protected virtual ArrayList List {
            get {
                return null;
            }
        }
    }
}
