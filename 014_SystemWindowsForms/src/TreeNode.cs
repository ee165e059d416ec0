/*
 * Represents one node of a tree view: it keeps managed copies of its text, check state, image
 * indices, colors and tag, and mirrors them into a native tree item identified by m_htvi once the
 * node belongs to a TreeView. TreeNodeCollection.Insert sets the owner fields and calls
 * _AddNative, which creates the native item for the node and then for each child in turn.
 * _RemoveNative walks the same tree to delete the items and clear the handles. The color and check
 * getters read the native item when a handle exists and otherwise return the cached field, while
 * setters write to the native item through _SetInfo and then update the cache. Work started off
 * the GUI thread is run again through the owner's Invoke, naming the method.
 */
namespace System.Windows.Forms {
    using System;
    using System.Reflection;
    using Microsoft.AGL.Common;
    using Microsoft.AGL.Forms;
    using System.Windows.Forms;
    using System.Drawing;

    public class TreeNode : MarshalByRefObject, ICloneable {
        internal bool m_fChecked;
        internal bool m_fExpanded;
        internal bool m_fSelected;
        internal String m_strText;
        internal TreeView m_tvOwner;
        /// <summary>
        /// Collection that holds this node; its m_tnOwner is the parent node, or the view's root
        /// node for top-level nodes, which Parent and FullPath compare against.
        /// </summary>
        internal TreeNodeCollection m_tncolOwner;
        internal TreeNodeCollection m_tncolChildren;
        /// <summary>
        /// A value of -1 means the node has no image of its own and uses the owning view's default
        /// index; see _AddNative and _UpdateImageIndex.
        /// </summary>
        internal int m_iImage;
        internal int m_iSelectedImage;
        internal Color m_clrFore;
        internal Color m_clrBack;
        /// <summary>
        /// Native item handle; IntPtr.Zero means the node has no native item yet or has been
        /// removed, and the native calls are then skipped.
        /// </summary>
        internal IntPtr m_htvi;
        internal Object m_objTag;

        public TreeNode() {
            m_fChecked = false;
            m_fExpanded = false;
            m_fSelected = false;
            m_strText = "";
            m_tvOwner = null;
            m_tncolOwner = null;
            // The children collection is created up front with this node as its owner, so Nodes is
            // never null.
            m_tncolChildren = new TreeNodeCollection(this);
            m_iImage = -1;
            m_iSelectedImage = -1;
            m_htvi = IntPtr.Zero;
        }

        public TreeNode(String text) : this() {
            this.Text = text;
        }


        // Implements ICloneable.Clone() - returns a copy of this object
        public virtual Object Clone() {
            // Deep copy: children are cloned recursively and appended, the Tag reference is copied
            // as is, and the copy has no owner or native handle until it is inserted somewhere.
            TreeNode tvNew = new TreeNode();
            tvNew.Text = this.Text;
            tvNew.ImageIndex = this.ImageIndex;
            tvNew.SelectedImageIndex = this.SelectedImageIndex;

            for (int i = 0; i < this.Nodes.Count; i++) {
                tvNew.Nodes.Add((TreeNode)this.Nodes[i].Clone());
            }
            tvNew.Checked = this.Checked;
            tvNew.Tag = this.Tag;
            tvNew.ForeColor = this.ForeColor;
            tvNew.BackColor = this.BackColor;

            return tvNew;
        }


        // Adds this node to the specifed node collection
        // index is the ordinal location this should be at
        internal void _AddNative(int index) {
            if (m_tvOwner != null) {
                // When the owning collection has no node, the zero handle is passed as the parent.
                IntPtr htviParent = m_tncolOwner.m_tnOwner != null ? m_tncolOwner.m_tnOwner.m_htvi : IntPtr.Zero;
                // The new item goes after its preceding sibling, which must already have a native
                // handle; index 0 passes zero so the item goes first. For example, inserting at
                // index 2 uses the handle of the node at index 1.
                IntPtr htviPrev = index > 0 ? m_tncolOwner[index -1].m_htvi : IntPtr.Zero;
                
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(0);
                tninfo.m_fChecked = MISC.BoolFromF(m_fChecked);
                // An index of -1 falls back to the view's default image index.
                tninfo.m_iImage = m_iImage != -1 ? m_iImage : m_tvOwner.m_iImageIndex;
                tninfo.m_iSelectedImage = m_iSelectedImage != -1 ? m_iSelectedImage : m_tvOwner.m_iSelectedImageIndex;
                tninfo.m_clrFore = new CLR(false, m_clrFore.ToArgb());
                tninfo.m_clrBack = new CLR(false, m_clrBack.ToArgb());

                // The native call writes the new item handle straight into m_htvi.
                PAL_ERROR ar = CTL.TreeNodeInsert(m_tvOwner.m_hwn, htviParent, htviPrev, ref tninfo, m_strText, m_strText.Length, ref m_clrFore, ref m_clrBack, out m_htvi);
                // If we are calling from another thread, perform action on the main GUI thread.
                if (unchecked((int)0x80002000) == (int)ar && m_tvOwner.CoercionInvokeRequired) {
                    // The method is called again by name with the same index on the GUI thread;
                    // that call registers the handle and adds the children, so this one returns at
                    // once.
                    m_tvOwner.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(TreeNode), this, "_AddNative", (BindingFlags.NonPublic | BindingFlags.Instance), new object[] { index });
                    return;
                }
                MISC.HandleAr(ar);

                // Maps the new native handle back to this node in the owner's table; _RemoveNative
                // removes the entry again.
                m_tvOwner.m_hashNodes.Add(m_htvi, this);

                // Add all the children too.
                for (int i = 0; i < this.m_tncolChildren.Count; i++) {
                    // Each child needs the owner set before its _AddNative, which does nothing
                    // while m_tvOwner is null. Child i goes after sibling i-1, which was just
                    // added.
                    this.m_tncolChildren[i].m_tvOwner = this.m_tvOwner;
                    this.m_tncolChildren[i]._AddNative(i);
                }
            }
        }


        // Removes this node and all of its children from its parent
        internal void _RemoveNative() {
            // The whole removal, children included, is done on the GUI thread when that is
            // required.
            if (m_tvOwner != null && m_tvOwner.CoercionInvokeRequired) {
                m_tvOwner.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(TreeNode), this, "_RemoveNative", (BindingFlags.NonPublic | BindingFlags.Instance), null);
                return;
            }
            PAL_ERROR ar;
            int num = this.m_tncolChildren.Count;
            // Children are removed before their parent, so the deepest items go first; each clears
            // its own handle and owner.
            for (int i = 0; i < num; i++) {
                this.m_tncolChildren[i]._RemoveNative();
            }
            // A node that was never added to a view has a zero handle and is left alone; the
            // caller updates the managed collection.
            if (m_htvi != IntPtr.Zero) {
                ar = CTL.TreeNodeRemove(m_htvi);
                MISC.HandleAr(ar);
                m_tvOwner.m_hashNodes.Remove(m_htvi);
                m_htvi = IntPtr.Zero;
                // With the handle zeroed, later setters only update the cached fields.
                m_tvOwner = null;
            }
        }


        // Updates the node and its children with a new image index
        internal void _UpdateImageIndex(int iImage) {
            // Only a node with no image of its own (-1) takes the view's new default. Children are
            // visited either way, because they may still use the default.
            if (m_iImage == -1) {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_IMAGE);
                tninfo.m_iImage = iImage;
                _SetInfo(ref tninfo);
            }
            int iLen = this.m_tncolChildren.Count;
            for (int i = 0; i < iLen; i++) {
                this.m_tncolChildren[i]._UpdateImageIndex(iImage);
            }
        }


        // Updates the node and its children with a new selected image index
        internal void _UpdateSelImageIndex(int iSelImage) {
            // Same rule as _UpdateImageIndex, applied to the selected image.
            if (m_iSelectedImage == -1) {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_SELIMAGE);
                tninfo.m_iSelectedImage = iSelImage;
                _SetInfo(ref tninfo);
            }
            int iLen = this.m_tncolChildren.Count;
            for (int i = 0; i < iLen; i++) {
                this.m_tncolChildren[i]._UpdateSelImageIndex(iSelImage);
            }
        }

        // Gets some information about this node
        internal void _GetInfo(AGL_TREENODEINFO_GRBIT grbit, out AGL_TREENODEINFO tninfo) {
            // grbit selects which fields the native call fills in.
            tninfo = new AGL_TREENODEINFO(grbit);
            PAL_ERROR ar = CTL.TreeNodeGet(m_htvi, ref tninfo);
            // On another thread the call is repeated on the GUI thread, and the out value comes
            // back through slot 1 of the argument array.
            if (m_tvOwner != null && m_tvOwner.CoercionInvokeRequired) {
                object[] objectArray = new object[2];
                objectArray[0] = grbit;
                m_tvOwner.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(TreeNode), this, "_GetInfo", (BindingFlags.NonPublic | BindingFlags.Instance), objectArray);
                tninfo = (AGL_TREENODEINFO)objectArray[1];
                return;
            }
            MISC.HandleAr(ar);
        }


        // Sets some information about this node
        internal void _SetInfo(ref AGL_TREENODEINFO tninfo) {
            // Without a native item nothing is sent, so callers still update their cached field
            // afterwards.
            if (m_htvi != IntPtr.Zero) {
                PAL_ERROR ar = CTL.TreeNodeSet(m_htvi, ref tninfo);
                if (m_tvOwner != null && m_tvOwner.CoercionInvokeRequired) {
                    m_tvOwner.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(TreeNode), this, "_SetInfo", (BindingFlags.NonPublic | BindingFlags.Instance), new object[] { tninfo });
                    return;
                }
                MISC.HandleAr(ar);
            }
        }

        // Clears all of the nodes checks
        internal void _ClearCheck() {
            // Clears this node first and then every descendant, depth first.
            this.Checked = false;
            int iLen = this.m_tncolChildren.Count;
            for (int i = 0; i < iLen; i++) {
                this.m_tncolChildren[i]._ClearCheck();
            }
        }



        // Native handle of this node
        public IntPtr Handle {
            get {
                // A node not yet placed in a view throws NullReferenceException instead of
                // returning a zero handle.
                if (m_htvi != IntPtr.Zero) {
                    IntPtr agl;
                    PAL_ERROR ar = CTL.TreeNodeGetHandle(m_htvi, out agl);
                    MISC.HandleAr(ar);
                    return agl;
                } else {
                    throw new NullReferenceException();
                }
            }
        }


        public Color ForeColor {
            get {
                // The cached color is refreshed from the native item when one exists, so changes
                // made there are picked up.
                if (m_htvi != IntPtr.Zero) {
                    AGL_TREENODEINFO tninfo;
                    _GetInfo(AGL_TREENODEINFO_GRBIT.BITF_FORECOLOR, out tninfo);
                    m_clrFore = tninfo.m_clrFore.ToColor();
                }
                return m_clrFore;
            }

            set {
                // The native item is written first and the cache second; with no native item only
                // the cache changes, and _AddNative uses it later.
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_FORECOLOR);
                tninfo.m_clrFore = new CLR(false, value.ToArgb());
                _SetInfo(ref tninfo);
                m_clrFore = value;
            }
        }


        public Color BackColor {
            get {
                if (m_htvi != IntPtr.Zero) {
                    AGL_TREENODEINFO tninfo;
                    _GetInfo(AGL_TREENODEINFO_GRBIT.BITF_BACKCOLOR, out tninfo);
                    m_clrBack = tninfo.m_clrBack.ToColor();
                }
                return m_clrBack;
            }

            set {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_BACKCOLOR);
                tninfo.m_clrBack = new CLR(false, value.ToArgb());
                _SetInfo(ref tninfo);
                m_clrBack = value;
            }
        }


        public bool Checked {
            get {
                if (m_htvi != IntPtr.Zero) {
                    AGL_TREENODEINFO tninfo;
                    _GetInfo(AGL_TREENODEINFO_GRBIT.BITF_CHECKED, out tninfo);
                    m_fChecked = MISC.FFromBool(tninfo.m_fChecked);
                }
                return m_fChecked;
            }

            set {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_CHECKED);
                tninfo.m_fChecked = MISC.BoolFromF(value);
                _SetInfo(ref tninfo);
                m_fChecked = value;
            }
        }


        public string FullPath {
            get {
                // A node outside any view has no path and throws.
                if (m_tvOwner == null) {
                    throw new Exception();
                }
                String strFullPath;
                // Recurses up through the parents until it reaches a node held by the root's
                // collection. For example, with separator "/" and nodes A > B > C, C yields
                // "A/B/C"; a null separator joins the texts with nothing between them.
                if (this.m_tncolOwner != null && this.m_tncolOwner.m_tnOwner != this.m_tvOwner.m_tnRoot) {
                    strFullPath = this.m_tncolOwner.m_tnOwner.FullPath + (this.m_tvOwner.PathSeparator != null ? this.m_tvOwner.PathSeparator : "") + this.m_strText;
                } else {
                    strFullPath = this.m_strText;
                }
                return strFullPath;
            }
        }


        public int ImageIndex {
            get {
                return m_iImage;
            }

            set {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_IMAGE);
                tninfo.m_iImage = value;
                _SetInfo(ref tninfo);
                m_iImage = value;
            }
        }


        public int Index {
            get {
                // Linear search in the owning collection; a node with no owner collection throws.
                return m_tncolOwner.IndexOf(this);
            }
        }


        public bool IsExpanded {
            get {
                bool fExpanded = false;
                // A node without a native item reports false; this getter reads no cached value.
                if (m_htvi != IntPtr.Zero) {
                    AGL_TREENODEINFO tninfo;
                    _GetInfo(AGL_TREENODEINFO_GRBIT.BITF_EXPANDED, out tninfo);
                    fExpanded = MISC.FFromBool(tninfo.m_fExpanded);
                }
                return fExpanded;
            }
        }


        public bool IsSelected {
            get {
                bool fSelected = false;
                if (m_htvi != IntPtr.Zero) {
                    AGL_TREENODEINFO tninfo;
                    _GetInfo(AGL_TREENODEINFO_GRBIT.BITF_SELECTED, out tninfo);
                    fSelected = MISC.FFromBool(tninfo.m_fSelected);
                }
                return fSelected;
            }
        }


        public TreeNodeCollection Nodes {
            get {
                return m_tncolChildren;
            }
        }


        public TreeNode Parent {
            get {
                TreeNode tnParent = null;
                if (m_tncolOwner != null) {
                    // Top-level nodes of a view return null because their collection belongs to
                    // the view's root node; a detached node reports the node that owns its
                    // collection.
                    if (m_tvOwner == null || m_tncolOwner != m_tvOwner.m_tnRoot.m_tncolChildren) {
                        tnParent = m_tncolOwner.m_tnOwner;
                    }
                }
                return tnParent;
            }
        }


        public int SelectedImageIndex {
            get {
                return m_iSelectedImage;
            }

            set {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_SELIMAGE);
                tninfo.m_iSelectedImage = value;
                _SetInfo(ref tninfo);
                m_iSelectedImage = value;
            }
        }


        public string Text {
            get {
                return m_strText;
            }
            set {
                // null is stored and sent as an empty string.
                if (value == null) {
                    value = "";
                }
                if (m_htvi != IntPtr.Zero) {
                    PAL_ERROR ar = CTL.TreeNodeSetText(m_htvi, value, value.Length);
                    if (m_tvOwner != null && m_tvOwner.CoercionInvokeRequired) {
                        // The call is repeated on the GUI thread through the public setter, found
                        // by name.
                        m_tvOwner.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(TreeNode), this, "set_Text", (BindingFlags.Public | BindingFlags.Instance), new object[] { value });
                        return;
                    }
                    MISC.HandleAr(ar);
                }
                m_strText = value;
            }
        }


        public TreeView TreeView {
            get {
                return m_tvOwner;
            }
        }



        // Collapses the node if it is expanded and sends a cancelable before collapse event
        internal void _DoCollapse() {
            // The before-collapse event is raised only when the node is expanded. If a handler
            // cancels, the native state change and the after-collapse event are both skipped.
            if (IsExpanded) {
                TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(this, false, TreeViewAction.Collapse);
                m_tvOwner._OnBeforeCollapse(e);
                if (!e.Cancel) {
                    AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_EXPANDED);
                    tninfo.m_fExpanded = MISC.BoolFromF(false);
                    _SetInfo(ref tninfo);
                    m_tvOwner._OnAfterCollapse(new TreeViewEventArgs(this, TreeViewAction.Collapse));
                }
            }
        }


        public void Collapse() {
            if (m_tvOwner != null) {
                int len = m_tncolChildren.Count;
                TreeNode tnChild;
                // Descendants are collapsed before this node; each child goes through both
                // _DoCollapse and its own recursive Collapse.
                for (int i = 0; i < len; ++i) {
                    tnChild = m_tncolChildren[i];
                    tnChild._DoCollapse();
                    tnChild.Collapse();
                }
                _DoCollapse();
            }
        }

        public void Expand() {
            // Expanding raises no events here and only changes the native state, which does
            // nothing without a native item.
            if (!IsExpanded) {
                AGL_TREENODEINFO tninfo = new AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT.BITF_EXPANDED);
                tninfo.m_fExpanded = MISC.BoolFromF(true);
                _SetInfo(ref tninfo);
            }
        }


        public void ExpandAll() {
            // Works top down, expanding each parent before its children.
            Expand();
            int nodeCount = this.m_tncolChildren.Count;
            for (int i = 0; i < nodeCount; i++) {
                m_tncolChildren[i].ExpandAll();
            }
        }

        public int GetNodeCount(bool includeSubTrees) {
            int nodeCount = this.m_tncolChildren.Count;

            if (includeSubTrees) {
                Int32 count = nodeCount;
                // Counts the direct children, then adds each child's full subtree count. For
                // example, two children holding three and zero descendants give 2 + 3 + 0 = 5.
                for (Int32 i = count; --i >= 0; ) {
                    nodeCount += m_tncolChildren[i].GetNodeCount(true);
                }
            }
            return nodeCount;
        }


        public void Remove() {
            // Throws if the node is in no collection.
            this.m_tncolOwner.Remove(this);
        }


        public void Toggle() {
            if (IsExpanded) {
                Collapse();
            } else {
                Expand();
            }
        }


        // Object override
        public override String ToString() {
            return "TreeNode: " + this.Text;
        }


        public Object Tag {
            get {
                return m_objTag;
            }

            set {
                m_objTag = value;
            }
        }



        public void EnsureVisible() {
            // Does nothing for a node without a native item.
            if (m_htvi != IntPtr.Zero) {
                PAL_ERROR ar = CTL.TreeNodeEnsureVisible(m_htvi);
                MISC.HandleAr(ar);
            }
        }
    }
}
