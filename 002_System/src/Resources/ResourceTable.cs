namespace System.Resources {
	using System;
    using System.Collections;

    // This is a struct-like class used to store all resource names
    // in a given resource file in its binary search tree.  It is 
    // loaded in the DataSection.
    internal class ResourceTable {
        // Create an internal class for RuntimeResourceSet in case we
        // want more functionality on the hashtable, such as a 
        // removal so that XmlResourceSet can have a Remove method.
        internal class ResourceEntry{
            private int m_nOffset;
            private Object m_zResourceValue;

            // Value to be used for primitives for save space.
            public ResourceEntry(int nOffset) : this(nOffset,null){
            }

            public ResourceEntry(int nOffset, Object zResourceValue) {
                this.m_nOffset = nOffset;
                this.m_zResourceValue = zResourceValue;
            }

            public Boolean HasReadValue(){
                return (m_zResourceValue != null) ? true : false;
            }

            /// <summary>
            /// Set once at construction and never changed.
            /// </summary>
            public int Offset {
                get { return m_nOffset; }
            }
            public Object ResourceValue {
                set { m_zResourceValue =  value; }
                get { return m_zResourceValue; }
            }
        }

        /*
         * Internal data members
         */
        private Hashtable            m_table;
    
        public ResourceTable(){            
            m_table = new Hashtable();
        }
        
        /// <summary>
        /// The ContainsKey branch is empty, so a duplicate key still reaches Hashtable.Add and
        /// throws ArgumentException. A null key throws ArgumentNullException.
        /// </summary>
        public void Add(String zKey, int nOffset){
            if (m_table.ContainsKey(zKey)){
                // should have already told the user that the .resources file contained
                // a duplicate key in the .resources file.
            }
            
            // Each name gets a fresh entry holding only its offset. The value stays null until
            // ResourceValue is assigned.
            ResourceEntry entry = new ResourceEntry(nOffset); 
            m_table.Add(zKey, entry);
        }
	    
        /// <summary>
        /// Yields key-to-ResourceEntry pairs in hash order, not in insertion order.
        /// </summary>
        public IDictionaryEnumerator GetEnumerator(){
            return m_table.GetEnumerator();
        }

    }
}
