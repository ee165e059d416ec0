/*
 * An ordered list of child nodes owned by one TreeNode, backed by an ArrayList, that keeps each
 * node's owner fields and native item in step with the list. Every addition goes through Insert,
 * which clamps the index, stores the node, sets its owning collection and view, and then creates
 * its native item. Every removal calls _RemoveNative before the list entry is dropped. The indexer
 * setter is a remove followed by an insert at the same position.
 */
namespace System.Windows.Forms {
    using System;
    using System.Collections;

    public class TreeNodeCollection : IList, ICollection, IEnumerable {
        internal ArrayList m_rltn;
        /// <summary>
        /// Node whose children these are; Insert copies its view onto each new node.
        /// </summary>
        internal TreeNode m_tnOwner;

        internal TreeNodeCollection(TreeNode tnOwner) {
            m_rltn = new ArrayList();
            m_tnOwner = tnOwner;
        }


        public int Count {
            get {
                return m_rltn.Count;
            }
        }


        bool IList.IsFixedSize {
            get {
                return false;
            }
        }


        public bool IsReadOnly {
            get {
                return false;
            }
        }


        bool ICollection.IsSynchronized {
            get {
                return false;
            }
        }


        object ICollection.SyncRoot {
            get {
                return this;
            }
        }


        public virtual TreeNode this[int index] {
            get {
                return ((TreeNode)(m_rltn[index]));
            }
            // An out-of-range index throws in RemoveAt before anything is inserted.
            set {
                RemoveAt(index);
                Insert(index, value);
            }
        }


        object IList.this[int index] {
            get {
                return this[index];
            }
            set {
                this[index] = ((TreeNode)(value));
            }
        }


        public virtual TreeNode Add(String text) {
            TreeNode tn = new TreeNode();
            tn.Text = text;
            this.Add(tn);
            return tn;
        }


        public virtual int Add(TreeNode tn) {
            // The node is appended at the current count, which is also the index returned.
            int index = m_rltn.Count;
            this.Insert(index, tn);
            return index;
        }


        public virtual void AddRange(TreeNode[] treeNodes) {
            foreach (TreeNode tn in treeNodes) {
                this.Add(tn);
            }
        }


        public virtual void Clear() {
            // Native items are removed for every node before the list is emptied.
            int iLen = m_rltn.Count;
            for (int i = 0; i < iLen; i++) {
                ((TreeNode)m_rltn[i])._RemoveNative();
            }
            m_rltn.Clear();
        }


        public bool Contains(TreeNode tn) {
            return m_rltn.Contains(tn);
        }


        public void CopyTo(Array rgDest, int index) {
            m_rltn.CopyTo(rgDest, index);
        }


        public IEnumerator GetEnumerator() {
            return m_rltn.GetEnumerator();
        }


        int IList.Add(object objNode) {
            return this.Add((TreeNode)objNode);
        }


        bool IList.Contains(object objNode) {
            return objNode is TreeNode && this.Contains((TreeNode)objNode);
        }


        int IList.IndexOf(object objNode) {
            // Accepts any object; anything not in the list, including non-nodes, gives -1.
            return m_rltn.IndexOf(objNode);
        }


        void IList.Insert(int index, object objNode) {
            if (objNode is TreeNode) {
                Insert(index, (TreeNode)objNode);
            } else {
                throw new ArgumentException();
            }
        }


        void IList.Remove(object objNode) {
            Remove((TreeNode)objNode);
        }


        public int IndexOf(TreeNode tn) {
            return m_rltn.IndexOf(tn);
        }

        // WARNING: inserting a node as a child of itself or its children
        // or grand-children, etc., will cause infinite recursion
        public virtual void Insert(int index, TreeNode tnNew) {
            // Out-of-range indexes are clamped instead of rejected: -3 becomes 0, and 10 in a
            // 4-item list becomes 4, an append.
            if (index < 0) index = 0;
            if (index > m_rltn.Count) index = m_rltn.Count;
            m_rltn.Insert(index, tnNew);
            // Owner fields must be set before _AddNative, which reads this collection for the
            // parent and the previous sibling and does nothing without a view.
            tnNew.m_tncolOwner = this;
            if (m_tnOwner != null) {
                tnNew.m_tvOwner = m_tnOwner.m_tvOwner;
            }
            tnNew._AddNative(index);
        }


        public void Remove(TreeNode tn) {
            // A node not in this collection gives index -1, and RemoveAt then throws
            // ArgumentOutOfRangeException from the ArrayList.
            this.RemoveAt(this.IndexOf(tn));
        }


        public virtual void RemoveAt(int index) {
            ((TreeNode)m_rltn[index])._RemoveNative();
            // The native item is removed first, while the node is still in the list.
            m_rltn.RemoveAt(index);
        }
    }
}
