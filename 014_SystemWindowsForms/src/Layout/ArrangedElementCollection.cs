/*
 * Presents a list of elements through IList and ICollection without storing anything itself: each
 * member reads InnerList on every call and forwards the work to that ArrayList. Reads, Add,
 * Remove, RemoveAt and Clear pass straight through. Insert and the indexer setter throw
 * NotSupportedException, so elements can't be written at a chosen position and can only be
 * appended. Count, IsReadOnly and GetEnumerator are virtual, so a derived class can change them as
 * well as InnerList.
 */
namespace System.Windows.Forms.Layout
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection"]/*' />
    public class ArrangedElementCollection : IList, ICollection
    {
        /// <summary>
        /// The internal constructor means only code in this assembly can create instances or derive
        /// from the class; the instance holds no state of its own.
        /// </summary>
        internal ArrangedElementCollection()
        {
        }

        /// <summary>
        /// Every member below reads this property on each call, so a derived class must override it
        /// to return its backing ArrayList; the base version returns null, and any forwarding
        /// member then throws NullReferenceException.
        /// </summary>
        internal virtual ArrayList InnerList
        {
            get
            {
                return null;
            }
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.Clear"]/*' />
        void IList.Clear()
        {
           this.InnerList.Clear();
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.IList.IsFixedSize"]/*' />
        bool IList.IsFixedSize
        {
           get
           {
              return this.InnerList.IsFixedSize;
           }
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.Contains"]/*' />
        bool IList.Contains(object value)
        {
            return this.InnerList.Contains(value);
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.IsReadOnly"]/*' />
        public virtual bool IsReadOnly
        {
           get
           {
              return this.InnerList.IsReadOnly;
           }
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.RemoveAt"]/*' />
        void IList.RemoveAt(int index)
        {
           this.InnerList.RemoveAt(index);
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.Remove"]/*' />
        /// <devdoc>
        /// <para> Removes the specified element from the collection.</para>
        /// </devdoc>
        void IList.Remove(object value)
        {
            InnerList.Remove(value);
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.Add"]/*' />
        /// <devdoc>
        ///    <para>Adds an element to the collection.</para>
        /// </devdoc>
        int IList.Add(object value)
        {
           // Returns the index that ArrayList.Add gives the new element, which is always the old
           // Count because the list appends at the end.
           return this.InnerList.Add(value);
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.IndexOf"]/*' />
        int IList.IndexOf(object value)
        {
            return this.InnerList.IndexOf(value);
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.Insert"]/*' />
        /// <devdoc>
        /// <para> Inserting is not supported.</para>
        /// </devdoc>
        void IList.Insert(int index, object value)
        {
            // Insert and the indexer setter both throw, so IList callers can't place an element at
            // a chosen position; Add only appends.
            throw new NotSupportedException();
        }

        /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.this"]/*' />
        object IList.this[int index]
        {
           get
           {
              return this.InnerList[index];
           }
           set
           {
              throw new NotSupportedException();
           }
        }

     /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.Count"]/*' />
        public virtual int Count
        {
            get
            {
                return this.InnerList.Count;
            }
        }

     /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.System.Collections.ICollection.SyncRoot"]/*' />
     object ICollection.SyncRoot
     {
        get
        {
           return this.InnerList.SyncRoot;
        }
     }

     /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.CopyTo"]/*' />
     public void CopyTo(Array array, int index)
        {
            // index is the start position in the destination array; ArrayList throws if array is
            // null or multidimensional, or has fewer than Count slots from index on.
            InnerList.CopyTo(array, index);
        }

     /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.System.Collections.ICollection.IsSynchronized"]/*' />
     bool ICollection.IsSynchronized
     {
        get
        {
           return this.InnerList.IsSynchronized;
        }
     }

     /// <include file='doc\ArrangedElementCollection.uex' path='docs/doc[@for="ArrangedElementCollection.GetEnumerator"]/*' />
     public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // The enumerator comes straight from the inner ArrayList, so changing that list during
            // enumeration makes the enumerator throw on its next MoveNext.
            return this.InnerList.GetEnumerator();
        }
    }


}
