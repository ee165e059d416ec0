using System;
using System.Collections;
using System.Reflection;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
    /// <summary>Represents a Windows tree view control.</summary>
    public class TreeView : Control
    {
        /// <summary>
        /// Hidden root node owned by this view. Nodes exposes its children, so tree-wide work such
        /// as image updates, unchecking, expand-all and native removal starts here.
        /// </summary>
        internal TreeNode m_tnRoot;

        /* Things the managed layer is caching */
        internal String m_strSeparator;

        /// <summary>
        /// Kept on the managed side so the index getters can clamp against its image count without
        /// asking the native control.
        /// </summary>
        internal ImageList m_ilImages;
        /// <summary>
        /// Stored as the setter accepts it, never negative. Clamping to the image list happens only
        /// when the value is read.
        /// </summary>
        internal int m_iImageIndex;
        internal int m_iSelectedImageIndex;

        /// <summary>
        /// Set when WM_DESTROY arrives. While set, WnProc raises no tree events and passes every
        /// message straight to the base class.
        /// </summary>
        internal bool m_fInDestroy;

        /// <summary>
        /// A hash table that stored the mapping between the HTREEVIEWITEM of the underlying native tree view
        /// and the managed TreeView object
        /// </summary>
        /// <remarks>Key:  HTREEVIEWITEM pointing to the native tree view item.
        ///<br>Value: The corresponding TreeNode managed object</br>
        /// </remarks>
        internal Hashtable m_hashNodes;

        /// <summary>
        /// Constructs a TreeView object.
        /// </summary>
        public TreeView() : base((WNT)WNT.WNT_TREEVIEW)
        {
            // The root must exist and know its owner before anything touches Nodes or the image
            // properties, since all of them go through it.
            m_tnRoot = new TreeNode();
            m_tnRoot.m_tvOwner = this;

            // Only stored and returned here. Nothing in this class sends it to the native control.
            m_strSeparator = "\\";
            m_iImageIndex = 0;
            m_iSelectedImageIndex = 0;
            // Every notification maps its lParam handle back to a node through this table.
            m_hashNodes = new Hashtable();
        }

        /// <summary>
        /// Dispatches tree notifications to the managed events. If a handler cancels a
        /// before-expand or before-collapse, the result becomes ERROR_WNDPROC_CANCEL, which skips
        /// the base handler and is returned to the native layer. Every other message still reaches
        /// the base class, including messages whose node is not in the table.
        /// </summary>
        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
        {
            PAL_ERROR palErr=PAL_ERROR.NOERROR;            
            
            if (!m_fInDestroy)
            {
                switch (wm)
                {
                    case WM.WM_TREEVIEW_SELCHANGED:
                    {
                        TreeViewAction action;
                        TreeNode tnOld;
                        TreeViewEventArgs tviea;

                        // lParam carries the native item handle. A missing entry yields null, and
                        // the notification is dropped without raising AfterSelect.
                        tnOld = (TreeNode)(m_hashNodes[(IntPtr)lParam]);
                        if (tnOld == null)
                            break;

                        // wParam says how the change happened. Unrecognised values are reported as
                        // Unknown rather than rejected.
                        switch ((AGL_TREEVIEW_ACTION)wParam)
                        {
                            case AGL_TREEVIEW_ACTION.AGL_TREEVIEW_ACTION_MOUSE:
                                action = TreeViewAction.ByMouse;
                                break;
                            
                            case AGL_TREEVIEW_ACTION.AGL_TREEVIEW_ACTION_KEYBOARD:
                                action = TreeViewAction.ByKeyboard;
                                break;
                            
                            default:
                                action = TreeViewAction.Unknown;
                                break;
                        }

                        tviea = new TreeViewEventArgs(tnOld, action);

                        OnAfterSelect(tviea);
                        break;
                    }

                    case WM.WM_TREEVIEW_ITEMEXPANDING:
                    {
                        TreeViewCancelEventArgs tvcea;
                        TreeNode tnExpanding;

                        tnExpanding = (TreeNode) (m_hashNodes[(IntPtr) lParam]);
                        if (tnExpanding == null)
                            break;
                        
                        // Here wParam selects the direction: 2 raises BeforeExpand and 1 raises
                        // BeforeCollapse. Any other value raises nothing and leaves the result at
                        // NOERROR.
                        if (wParam == 2)
                        {
                            // Cancel starts false, so the step is vetoed only when a handler sets
                            // it.
                            tvcea = new TreeViewCancelEventArgs(tnExpanding, false, TreeViewAction.Expand);
                            OnBeforeExpand(tvcea);
                            if (tvcea.Cancel)
                                palErr = PAL_ERROR.ERROR_WNDPROC_CANCEL;
                        }
                        else if (wParam == 1)
                        {
                            tvcea = new TreeViewCancelEventArgs(tnExpanding, false, TreeViewAction.Collapse);
                            OnBeforeCollapse(tvcea);
                            if (tvcea.Cancel)
                                palErr = PAL_ERROR.ERROR_WNDPROC_CANCEL;
                        }
                        break;
                    }

                    case WM.WM_TREEVIEW_ITEMEXPANDED:
                    {
                        TreeNode tnExpanded;

                        tnExpanded = (TreeNode)(m_hashNodes[(IntPtr)lParam]);
                        if (tnExpanded == null)
                            break;

                        // In this notification the action value also decides which event fires.
                        // The keyboard value raises AfterExpand and the mouse value raises
                        // AfterCollapse; any other value raises neither.
                        switch ((AGL_TREEVIEW_ACTION)wParam)
                        {
                            case AGL_TREEVIEW_ACTION.AGL_TREEVIEW_ACTION_KEYBOARD:
                                OnAfterExpand(new TreeViewEventArgs(tnExpanded, TreeViewAction.Expand));
                                break;
                            
                            case AGL_TREEVIEW_ACTION.AGL_TREEVIEW_ACTION_MOUSE:
                                OnAfterCollapse(new TreeViewEventArgs(tnExpanded, TreeViewAction.Collapse));
                                break;
                        }
                        break;
                    }

                    case WM.WM_TREEVIEW_CHECKCHANGED:
                    {
                        TreeNode tnChanged;
                        TreeViewAction tva;

                        tnChanged = (TreeNode) (m_hashNodes[(IntPtr) lParam]);
                        if (tnChanged == null)
                            break;

                        switch ((AGL_TREEVIEW_ACTION) wParam)
                        {
                            case AGL_TREEVIEW_ACTION.AGL_TREEVIEW_ACTION_MOUSE:
                                tva = TreeViewAction.ByMouse;
                                break;
                            
                            case AGL_TREEVIEW_ACTION.AGL_TREEVIEW_ACTION_KEYBOARD:
                                tva = TreeViewAction.ByKeyboard;
                                break;
                            
                            default:
                                tva = TreeViewAction.Unknown;
                                break;
                        }
                        // Only an after-check event exists here. No cancellable step comes before
                        // a check changes.
                        OnAfterCheck(new TreeViewEventArgs(tnChanged, tva));
                        break;
                    }

                    case WM.WM_DESTROY:
                        // Set first, so any message that arrives during the removal below skips
                        // event dispatch.
                        m_fInDestroy = true;
                        // The result stays NOERROR, so WM_DESTROY is still passed to the base
                        // class afterwards.
                        m_tnRoot._RemoveNative();
                        break;
                }
            }

            // Only an uncancelled message reaches the base handler. A cancel is returned to the
            // native layer as it is.
            if (palErr == PAL_ERROR.NOERROR)
                palErr = base.WnProc(wm, wParam, lParam);

            return palErr;
        }

        /// <summary>
        /// Reads the fields named by grbit from the native control. When the call comes from a
        /// thread that cannot make it, the method is re-run through Invoke. Any other error goes to
        /// HandleAr.
        /// </summary>
        internal void _GetInfo(AGL_TREEVIEWINFO_GRBIT grbit, out AGL_TREEVIEWINFO tvinfo)
        {
            PAL_ERROR palErr;

            tvinfo = new AGL_TREEVIEWINFO(grbit);
            // Only the fields selected by grbit are meaningful in the result, and each caller
            // reads exactly the one it asked for.
            palErr = CTL.TreeViewGet(m_hwn, ref tvinfo);

            // The retry runs only for the wrong-thread error, and only when an Invoke is possible.
            // Otherwise even that error goes to HandleAr.
            if (palErr == PAL_ERROR.ERROR_INVALID_THREAD && CoercionInvokeRequired)
            {
                // Two slots match the (grbit, out tvinfo) signature. Slot 1 starts null and is
                // read back after the call.
                object[] rgobjArgs = new object[2];

                rgobjArgs[0] = grbit;
                // Re-runs this method by name through reflection. Renaming _GetInfo or changing
                // its parameters breaks this call.
                Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    typeof(TreeView),
                    this,
                    "_GetInfo",
                    BindingFlags.NonPublic
                    | BindingFlags.Instance,
                    rgobjArgs
                    );
                // Unboxes the result written into slot 1 by the call made through Invoke.
                tvinfo = (AGL_TREEVIEWINFO) rgobjArgs[1];
            }
            else
            {
                global::Microsoft.AGL.Common.MISC.HandleAr(palErr);
            }
        }

        /// <summary>
        /// Writes the fields selected in tvinfo to the native control, with the same wrong-thread
        /// retry as _GetInfo.
        /// </summary>
        internal void _SetInfo(ref AGL_TREEVIEWINFO tvinfo)
        {
            PAL_ERROR palErr;

            palErr = CTL.TreeViewSet(m_hwn, ref tvinfo);
            if (palErr == PAL_ERROR.ERROR_INVALID_THREAD && CoercionInvokeRequired)
            {
                // Called by name through reflection, like _GetInfo. The argument array is not read
                // back, so the caller's tvinfo is not updated by this path.
                Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    typeof(TreeView),
                    this,
                    "_SetInfo",
                    BindingFlags.NonPublic
                    | BindingFlags.Instance,
                    new object[] { tvinfo }
                    );
            }
            else
            {
                global::Microsoft.AGL.Common.MISC.HandleAr(palErr);
            }
        }

        /// <summary>Get or sets a value indicating whether check boxes are displayed next to the tree nodes .</summary>
        /// <value>
        /// <strong>true</strong> to display check boxes next to the tree nodes; otherwise, <strong>false</strong>. The default is <strong>false</strong>.
        /// </value>
        /// <remarks>Value should be set to <strong>true</strong> to display check boxes next to tree nodes.</remarks>
        public bool CheckBoxes
        {
            get
            {
                AGL_TREEVIEWINFO tvinfo;

                _GetInfo(AGL_TREEVIEWINFO_GRBIT.BITF_CHECKBOXES, out tvinfo);
                return MISC.FFromBool(tvinfo.m_fCheckboxes);
            }
            set
            {
                AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_CHECKBOXES);

                tvinfo.m_fCheckboxes = MISC.BoolFromF(value);
                // Turning check boxes off also clears the check state of every node through the
                // root, so turning them back on starts with nothing checked.
                _SetInfo(ref tvinfo);

                // if we are turning off check boxes 
                if (!value)
                {
                    // Uncheck all those items that were checked by the user
                    // when the checkboxes were there
                    m_tnRoot._ClearCheck();
                }
            }
        }

        /// <summary>Gets or sets the index value of the image displayed when a tree node is in the unselected state.</summary>
        /// <value>The zero-based index value of the image displayed when a tree node is in the unselected state. The default is 0.</value>
        /// <remarks>
        /// Setting the ImageIndex property causes all tree nodes in the control to be displayed
        /// using the image at the specified index.<br> Setting the property does not change the <link
        /// Overload:System.Windows.Forms.TreeNode.ImageIndex">TreeNode.ImageIndex</link> value
        /// of the tree nodes.</br>
        /// <br>Specify the index of the image to display each time a tree node is unselected by
        /// setting the ImageIndex property of the tree node using the<link
        /// Overload:System.Windows.Forms.TreeNode.#ctor">TreeNode Constructor</link>.You can also set
        /// the ImageIndex property directly to specify the image index value for existing nodes. Set
        /// the ImageList property to the ImageList containing the images for the tree node. The
        /// actual image displayed is based on the index of the images in the ImageList.</br>
        /// </remarks>
        public int ImageIndex
        {
            get
            {
                int result;

                // Clamps on read only. With no image list the result is -1. With 3 images and a
                // stored index of 5 it is 2. With an empty list it is 0.
                if (m_ilImages == null)
                    result = -1;
                else if (m_iImageIndex >= m_ilImages.Images.Count)
                    result = Math.Max(0, m_ilImages.Images.Count - 1);
                else
                    result = m_iImageIndex;
                return result;
            }
            set
            {
                // -1 is accepted and stored as 0. Any other negative value throws
                // ArgumentException.
                if (value == -1)
                    value = 0;

                if (value < 0)
                    throw new ArgumentException();

                // Stored unclamped, so a later, larger image list can make the value valid again.
                m_iImageIndex = value;
                // Pushes the new index to every node through the root.
                m_tnRoot._UpdateImageIndex(m_iImageIndex);
            }
        }

        /// <summary>Gets or sets the ImageList used by the TreeView</summary>
        /// <value>An ImageList the TreeView displays along with its tree nodes. The ImageList can be <strong>null</strong> if no images are to be displayed. The default value is <strong>null</strong></value>
        /// <remarks>Images from the ImageList are used by the TreeNode objects of the TreeView.Images are assigned to the TreeNode using the  <link Overload:System.Windows.Forms.TreeNode.ImageIndex">TreeNode.ImageIndex</link></remarks>
        public ImageList ImageList
        {
            get
            {
                return m_ilImages;
            }
            set
            {
                // Assigning the list already held, or null when none is held, sends nothing to the
                // native control.
                if (value != m_ilImages)
                {
                    AGL_TREEVIEWINFO tvinfo;

                    // Cached before the native call, so the index getters see the new list even if
                    // the native update throws.
                    m_ilImages = value;

                    tvinfo = new AGL_TREEVIEWINFO(
                        AGL_TREEVIEWINFO_GRBIT.BITF_IMAGELIST);
                    // A null list is sent as IntPtr.Zero.
                    if (m_ilImages != null)
                        tvinfo.m_hImageList = m_ilImages.m_himl;
                    else
                        tvinfo.m_hImageList = IntPtr.Zero;

                    _SetInfo(ref tvinfo);
                }
            }
        }

        /// <summary>Gets or sets the distance to indent each child tree node level.</summary>
        /// <value>The number of pixels to indent each child tree node level. The default is 19.</value>
        public int Indent
        {
            get
            {
                AGL_TREEVIEWINFO tvinfo;

                _GetInfo(AGL_TREEVIEWINFO_GRBIT.BITF_INDENT, out tvinfo);
                return tvinfo.m_nIndent;
            }
            set
            {
                AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_INDENT);

                // No range check here. The value goes to the native control as given.
                tvinfo.m_nIndent = value;
                _SetInfo(ref tvinfo);
            }
        }

        /// <summary>Gets the collection of tree nodes that are assigned to the tree view control.</summary>
        /// <value>A <link Overload:System.Windows.Forms.TreeNodeCollection">TreeNodeCollection</link> that represents the tree nodes that are assigned to the tree view control.</value>
        /// <remarks>The TreeNodeCollection represents collection of user created nodes and not system defined root node.</remarks>
        public TreeNodeCollection Nodes
        {
            get
            {
                return m_tnRoot.m_tncolChildren;
            }
        }

        /// <summary>Gets or sets the delimiter string that the tree node path uses.</summary>
        /// <value>The delimiter used in the path to a tree node. The default is the backslash character (\).</value>
        /// <remarks>
        /// clr>
        /// When it has been assigned a string as its delimiter, the tree view control uses the delimiter to parse a given string into a path of nodes.<br>You can use this property to define a custom delimiter. To do this, provide a string of a character or characters of your choice and assign it to this property.
        /// </clr>
        /// </remarks>
        public String PathSeparator
        {
            get
            {
                return m_strSeparator;
            }
            set
            {
                // No null or empty check. The value is stored as given.
                m_strSeparator = value;
            }
        }

        /// <summary>Gets or sets the image list index value of the image that is displayed when a tree node is in the selected state.</summary>
        /// <value>The zero-based index value of the image that is displayed when a tree node is in the selected state.<br> The default is -1. This indicates that the current value of the<link Overload:System.Windows.Forms.TreeView.ImageIndex">ImageIndex</link> property is used to determine the image to display.</br></value>
        /// <remarks>
        /// Setting the SelectedImageIndex property causes all tree nodes in the control to be displayed
        /// using the image at the specified index.<br> Setting the property does not change the
        /// <link
        /// Overload:System.Windows.Forms.TreeNode.SelectedImageIndex">TreeNode.SelectedImageIndex</link>
        /// of the tree nodes.</br>
        /// <br>Specify the index of the image to display each time a tree node is selected by setting the
        /// SelectedImageIndex property of the tree node using the<link
        /// Overload:System.Windows.Forms.TreeNode.#ctor">TreeNode Constructor</link>.You can also set
        /// the SelectedImageIndex property directly to specify the image index value for existing
        /// nodes. Set the ImageList property to the ImageList containing the images for the tree node.
        /// The actual image displayed is based on the index of the images in the ImageList.</br>
        /// </remarks>
        public int SelectedImageIndex
        {
            get
            {
                int result;
                // Same read-side clamp as ImageIndex. No list gives -1; an index past the end
                // gives the last image, or 0 for an empty list.
                if (m_ilImages == null)
                    result = -1;
                else if (m_iSelectedImageIndex >= m_ilImages.Images.Count)
                    result = Math.Max(0, m_ilImages.Images.Count - 1);
                else
                    result = m_iSelectedImageIndex;
                return result;
            }
            set
            {
                // Same input rule as ImageIndex: -1 becomes 0 and other negatives throw.
                if (value == -1)
                    value = 0;

                if (value < 0)
                    throw new ArgumentException();

                m_iSelectedImageIndex = value;
                // Pushes the new selected-state index to every node through the root.
                m_tnRoot._UpdateSelImageIndex(m_iSelectedImageIndex);
            }
        }

        /// <summary>Gets or sets the selected node</summary>
        /// <value>A <link Overload:System.Windows.Forms.TreeNode">TreeNode</link> that respresents the selected tree node.</value>
        /// <remarks> <strong>Note:</strong> This property modifies the <link
        /// Overload:System.Windows.Forms.TreeNode.IsSelected">TreeNode.IsSelected</link> property.If
        /// you want to determine which tree node(s) have been checked, use the <link
        /// Overload:System.Windows.Forms.TreeNode.Checked">TreeNode.Checked</link> property
        /// </remarks>
        public TreeNode SelectedNode
        {
            get
            {
                AGL_TREEVIEWINFO tvinfo;

                _GetInfo(AGL_TREEVIEWINFO_GRBIT.BITF_SELNODE, out tvinfo);
                // The native selection handle is mapped back through the node table. A handle with
                // no entry yields null.
                return (TreeNode) (m_hashNodes[tvinfo.m_htviSelNode]);
            }
            set
            {
                AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_SELNODE);

                // Null is sent as IntPtr.Zero. A node is identified to the native control only by
                // its native handle.
                tvinfo.m_htviSelNode = value != null ? value.m_htvi : IntPtr.Zero;

                _SetInfo(ref tvinfo);
            }
        }

        /// <summary>Gets or sets a value indicating whether lines are drawn between tree nodes in the tree view control.</summary>
        /// <value>
        /// <strong>true</strong> to draw lines between tree nodes in the tree view; otherwise, <strong>false</strong>. The default is <strong>true</strong>.
        /// </value>
        public bool ShowLines
        {
            get
            {
                AGL_TREEVIEWINFO tvinfo;
                _GetInfo(AGL_TREEVIEWINFO_GRBIT.BITF_SHOWLINES, out tvinfo);
                return MISC.FFromBool(tvinfo.m_fShowLines);
            }
            set
            {
                AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_SHOWLINES);
                tvinfo.m_fShowLines = MISC.BoolFromF(value);
                _SetInfo(ref tvinfo);
            }
        }

        /// <summary>Gets or sets a value indicating whether plus-sign (+) and minus-sign (-) buttons are displayed next to tree nodes that contain child tree nodes.</summary>
        /// <value>
        /// <strong>true</strong>  to display plus and minus buttons; otherwise, <strong>false</strong>. The default is <strong>true</strong>.
        /// </value>
        /// <remarks>If ShowPlusMinus is set to <strong>false</strong>, the plus-sign and minus-sign buttons do not appear next to tree nodes in the tree view control.</remarks>
        public bool ShowPlusMinus
        {
            get
            {
                AGL_TREEVIEWINFO tvinfo;
                _GetInfo(AGL_TREEVIEWINFO_GRBIT.BITF_SHOWPLUSMINUS, out tvinfo);
                return MISC.FFromBool(tvinfo.m_fShowPlusMinus);
            }
            set
            {
                AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_SHOWPLUSMINUS);
                tvinfo.m_fShowPlusMinus = MISC.BoolFromF(value);
                _SetInfo(ref tvinfo);
            }
        }

        /// <summary>Gets or sets a value indicating whether lines are drawn not only between individual tree nodes, but between tree nodes and their parent tree nodes as well.</summary>
        /// <value>
        /// <strong>true</strong>  to draw lines at the root of the tree view; otherwise, <strong>false</strong>. The default is <strong>false</strong>.
        /// </value>
        /// <remarks>If ShowRootLines is set to <strong>false</strong>, the lines between tree nodes and their parent tree nodes do not appear in the tree view control.</remarks>
        public bool ShowRootLines
        {
            get
            {
                AGL_TREEVIEWINFO tvinfo;
                _GetInfo(AGL_TREEVIEWINFO_GRBIT.BITF_SHOWROOTLINES, out tvinfo);
                return MISC.FFromBool(tvinfo.m_fShowRootLines);
            }
            set
            {
                AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_SHOWROOTLINES);
                tvinfo.m_fShowRootLines = MISC.BoolFromF(value);
                _SetInfo(ref tvinfo);
            }
        }

        /// <summary>Collapses all the tree nodes.</summary>
        /// <seealso cref="ExpandAll"/>
        public void CollapseAll()
        {
            m_tnRoot.Collapse();
        }

        /// <summary>Expands all the tree nodes.</summary>
        /// <seealso cref="CollapseAll"/>
        public void ExpandAll()
        {
            m_tnRoot.ExpandAll();
        }

        /// <summary>Returns the number of tree nodes assigned to the tree view control.</summary>
        /// <param name="includeSubTrees">
        /// <strong>true</strong> to travers the child nodes; otherwise, <strong>false</strong>.
        /// </param>
        /// <returns>The number of tree nodes assigned to the tree view control.</returns>
        public int GetNodeCount(bool includeSubTrees)
        {
            return m_tnRoot.GetNodeCount(includeSubTrees);
        }

        private TreeViewEventHandler m_evAfterCheck;

        /// <summary>Parameterless Delegate to execute when an event (AfterCheck) is fired.</summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <remarks>(<strong>Note: </strong>If sub-classing, you should call
        /// the base implementation so that other listeners are properly notified.)</remarks>
        /// <event cref="AfterCheck">An event will be generated when an item has been check after the tree has been updated when using the MouseClick event handler.</event>
        public event TreeViewEventHandler AfterCheck
        {
            add { m_evAfterCheck += value; }
            remove { m_evAfterCheck -= value; }
        }

        /// <summary>Called when a TreeNode has been check</summary>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <seealso cref="AfterCheck"/>
        protected virtual void OnAfterCheck(TreeViewEventArgs e)
        {
            // An override that skips this base call stops every AfterCheck subscriber.
            if (m_evAfterCheck != null)
                m_evAfterCheck(this, e);
        }

        private TreeViewEventHandler m_evAfterCollapse;

        /// <summary>Parameterless Delegate to execute when an event (AfterCollapse) is fired.</summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <remarks>(<strong>Note: </strong>If sub-classing, you should call
        /// the base implementation so that other listeners are properly notified.)</remarks>
        /// <event cref="AfterCollapse">An event will be generated when a tree node is collapsed after the underlying tree has been updated.</event> 
        public event TreeViewEventHandler AfterCollapse
        {
            add { m_evAfterCollapse += value; }
            remove { m_evAfterCollapse -= value; }
        }

        /// <summary>
        /// Internal entry point for callers outside the class. It goes through the virtual method,
        /// so overrides still run.
        /// </summary>
        internal virtual void _OnAfterCollapse(TreeViewEventArgs e)
        {
            OnAfterCollapse(e);
        }

        /// <summary>Called when a TreeNode has been collapsed</summary>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <seealso cref="AfterCollapse"/>
        protected internal virtual void OnAfterCollapse(TreeViewEventArgs e)
        {
            if (m_evAfterCollapse != null)
                m_evAfterCollapse(this, e);
        }

        private TreeViewEventHandler m_evAfterExpand;

        /// <summary>Parameterless Delegate to execute when an event (AfterExpand) is fired.</summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <remarks>(<strong>Note: </strong>If sub-classing, you should call
        /// the base implementation so that other listeners are properly notified.)</remarks>
        /// <event cref="AfterExpand">An event will be generated when a tree node is expanded after the underlying tree as been updated.</event>
        public event TreeViewEventHandler AfterExpand
        {
            add { m_evAfterExpand += value; }
            remove { m_evAfterExpand -= value; }
        }

        /// <summary>Called when a TreeNode has been expanded</summary>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <seealso cref="AfterExpand"/>
        protected virtual void OnAfterExpand(TreeViewEventArgs e)
        {
            if (m_evAfterExpand != null)
                m_evAfterExpand(this, e);
        }

        private TreeViewEventHandler m_evAfterSelect;

        /// <summary>Parameterless Delegate to execute when an event (AfterSelect) is fired.</summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <remarks>For example, if Action member of the current TreeViewEventArgs is acting on a given TreeNode, then perform its action.for ex. <link OpExample:rc_sys_treeview#techarttreecolex">Check Node Collapse or Expand</link></remarks>
        /// <event cref="AfterSelect">An event will be generated after the underlying tree has been updated.</event>
        public event TreeViewEventHandler AfterSelect
        {
            add { m_evAfterSelect += value; }
            remove { m_evAfterSelect -= value; }
        }

        /// <summary>Called when the selection has changed</summary>
        /// <param name="e">A TreeViewEventArgs that contains the event data.</param>
        /// <seealso cref="AfterSelect"/>
        protected virtual void OnAfterSelect(TreeViewEventArgs e)
        {
            if (m_evAfterSelect != null)
                m_evAfterSelect(this, e);
        }

        private TreeViewCancelEventHandler m_evBeforeCollapse;

        /// <summary>Parameterless Delegate to execute when an event (BeforeCollapse) is fired.</summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A TreeViewCancelEventArgs that contains the event data.</param>
        /// <remarks>For example, if Action member of the current TreeViewCancelEventArgs is acting on a given TreeNode, then perform its action.for ex. <link OpExample:rc_sys_treeview#techarttreecolex">Check Node Collapse or Expand</link></remarks>
        /// <event cref="BeforeCollapse">An event will be generated before a tree node is collapsed</event>
        public event TreeViewCancelEventHandler BeforeCollapse
        {
            add { m_evBeforeCollapse += value; }
            remove { m_evBeforeCollapse -= value; }
        }

        /// <summary>
        /// Same pattern for BeforeCollapse. A handler may set Cancel on e to veto the collapse.
        /// </summary>
        internal virtual void _OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            OnBeforeCollapse(e);
        }

        /// <summary>Called Before a tree node has been collapsed</summary>
        /// <param name="e">A TreeViewCancelEventArgs that contains the event data.</param>
        /// <seealso cref="BeforeCollapse"/>
        protected internal virtual void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            if (m_evBeforeCollapse != null)
                m_evBeforeCollapse(this, e);
        }

        private TreeViewCancelEventHandler m_evBeforeExpand;

        /// <summary>Parameterless Delegate to execute when an event (BeforeExpand) is fired.</summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A TreeViewCancelEventArgs that contains the event data.</param>
        /// <remarks>For example, if Action member of the current TreeViewCancelEventArgs is acting on a given TreeNode, then perform its action.for ex. <link OpExample:rc_sys_treeview#techarttreecolex">Check Node Collapse or Expand</link></remarks>
        /// <event cref="BeforeExpand">An event will be generated before a tree node is expanded.</event>
        public event TreeViewCancelEventHandler BeforeExpand
        {
            add { m_evBeforeExpand += value; }
            remove { m_evBeforeExpand -= value; }
        }

        /// <summary>Called Before a tree node has been expanded</summary>
        /// <param name="e">A TreeViewCancelEventArgs that contains the event data.</param>
        /// <seealso cref="BeforeExpand"/>
        protected virtual void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (m_evBeforeExpand != null)
                m_evBeforeExpand(this, e);
        }

        // Turn on and off redrawing so we can do big changes in the treeview
        // quickly and get a nice visible redraw when we are done
        internal void _SetRedraw(bool fRedraw)
        {
            // Only the redraw bit is selected, so no other native setting is touched.
            AGL_TREEVIEWINFO tvinfo = new AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT.BITF_REDRAW);
            tvinfo.m_fRedraw = MISC.BoolFromF(fRedraw);
            _SetInfo(ref tvinfo);
        }

        /// <summary>Prevents drawing of the TreeNode while it is in an update state.</summary>
        /// <seealso cref="EndUpdate"/>
        public void BeginUpdate()
        {
            // Calls are not counted. However many BeginUpdate calls were made, a single EndUpdate
            // turns redrawing back on.
            _SetRedraw(false);
        }

        /// <summary>Allows drawing of the TreeNode while it is in an update state.</summary>
        /// <seealso cref="BeginUpdate"/>
        public void EndUpdate()
        {
            _SetRedraw(true);
        }
    }

    /// <summary>Arguments used for TreeView.BeforeCollapse and TreeView.BeforeExpand </summary>
    public class TreeViewCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Both fields are set once by the constructor and have no setters, so only Cancel can
        /// change afterwards.
        /// </summary>
        internal TreeNode m_tn;
        internal TreeViewAction m_tva;

        /// <summary>Constructs a TreeViewCancelEventArgs object.</summary>
        /// <param name="node">[in] TreeNode related to this event</param>
        /// <param name="cancel">[in] True indicates that you want to cancel the event (rolls back the event)</param>
        /// <param name="action">[in] Represents the source that caused the event to occur. The TreeView class can use an enumeration to distinguish whether the origination of the events was because of a user click, keyboard action, or other action</param>
        public TreeViewCancelEventArgs(TreeNode node, bool cancel, TreeViewAction action) : base(cancel)
        {
            m_tn = node;
            m_tva = action;
        }

        /// <summary>Specifies the means by which a tree event occurred</summary>
        /// <value>One of the TreeViewAction values.</value>
        public TreeViewAction Action
        {
            get { return m_tva; }
        }

        /// <summary>The Node about which the event is about</summary>
        /// <value>A TreeNode generating the event.</value>
        public TreeNode Node
        {
            get { return m_tn; }
        }
    }

    /// <summary>Arguments used for TreeView.AfterCheck, TreeView.AfterCollapse, TreeView.AfterExpand, and TreeView.AfterSelect </summary>
    public class TreeViewEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor and exposed read-only.
        /// </summary>
        internal TreeNode m_tn;
        internal TreeViewAction m_tva;

        /// <summary>Constructs a TreeViewEventArgs object.</summary>
        /// <param name="tn">[in] The TreeNode about which the event is about</param>
        /// <param name="tva">[in] The method that was used to drive the event</param>
        public TreeViewEventArgs(TreeNode tn, TreeViewAction tva)
        {
            m_tn = tn;
            m_tva = tva;
        }

        /// <summary>Specifies the means by which a tree event occurred</summary>
        /// <value>One of the TreeViewAction values.</value>
        public TreeViewAction Action
        {
            get { return m_tva; }
        }

        /// <summary>The Node about which the event is about.</summary>
        /// <value>The TreeNode for the event.</value>
        public TreeNode Node
        {
            get { return m_tn; }
        }
    }
}
