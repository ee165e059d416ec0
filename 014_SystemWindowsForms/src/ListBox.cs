/*
 * Wraps a native list box. ObjectCollection keeps a managed ArrayList of the items and copies each
 * add, insert, replace, remove and clear into the native control through the _Native helpers,
 * which turn items into text with GetItemText. Selection and scroll position are not cached; each
 * read or write goes through a CTL call on m_hwn. When a data source is bound, ListControl fills
 * the list through SetItemsCore and SetItemCore, the public mutators throw ArgumentException, and
 * selection changes are pushed into the data manager's Position. When CoercionInvokeRequired is
 * set, most entry points re-dispatch themselves through Invoke.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using TypePalWnt = Microsoft.AGL.Forms.WNT;
using TypePalError = Microsoft.AGL.Common.PAL_ERROR;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents the Windows list box control.
    /// </summary>
    public class ListBox : ListControl
    {
        /// <summary>
        /// Created once in the constructor and never reassigned here, so Items returns the same
        /// collection for the control's lifetime.
        /// </summary>
        private ListBox.ObjectCollection m_objcol;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref='System.Windows.Forms.ListBox'/> class. </para>
        /// </summary>
        public ListBox() : base(TypePalWnt.WNT_LISTBOX) {
            m_objcol = new ObjectCollection(this);
        }

        #region Events
        /// <summary>
        /// Backing delegate for SelectedIndexChanged. The add and remove accessors are marked
        /// Synchronized, so each one locks on this instance while it changes the delegate.
        /// </summary>
        private EventHandler m_evtSelectedIndexChanged;

        /// <summary>
        ///    <para>Occurs when the <see cref='System.Windows.Forms.ListBox.SelectedIndex'/> property has changed.</para>
        /// </summary>
        public event EventHandler SelectedIndexChanged {
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	add {
        		m_evtSelectedIndexChanged += value;
        	}
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	remove {
        		m_evtSelectedIndexChanged -= value;
        	}
        }
        #endregion

        /// <summary>
        /// Handles the native selection-changed notification by raising OnSelectedIndexChanged and
        /// marking it processed. Any other message leaves err at AGL_ERROR_SUCCESS and is passed on
        /// to ListControl's WnProc, so a handled message never reaches the base.
        /// </summary>
        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam) {
            PAL_ERROR   err = TypePalError.AGL_ERROR_SUCCESS;

            switch(wm)
            {
                case WM.WM_LIST_NOTIFYSELCHANGED:               {
                    OnSelectedIndexChanged(EventArgs.Empty);
                    err = TypePalError.AGL_ERROR_PROCESSED;
                                                                }
                break;
            }

            if (TypePalError.AGL_ERROR_SUCCESS == err)
                err = base.WnProc(wm, wParam, lParam);

            return err;
        }

        #region Properties

        /// <summary>
        ///    Gets the items of the list box.
        /// </summary>
        public ListBox.ObjectCollection Items {
            get {
                return m_objcol;
            }
        }

        public override string Text {
            get {
                // With coercion required, the getter runs itself again through Invoke.
                // MethodCaller.Call receives the type, the instance, the accessor name and the
                // binding flags, calls the accessor by reflection, and the boxed result is cast
                // back to string.
                if (CoercionInvokeRequired)
                    return (string)Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "get_Text", BindingFlags.Public | BindingFlags.Instance, null });
                // Otherwise the text comes from ListControl's _GetText over the current items.
                return _GetText(Items);
            }
            set {
                if (CoercionInvokeRequired) {
                    Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "set_Text", BindingFlags.Public | BindingFlags.Instance, new object[] { value } });
                    return;
                }
                _SetText(Items, value);
            }
        }

        /// <summary>
        ///    Gets or sets the index specifying the currently selected item.
        /// </summary>
        public override int SelectedIndex {
            get {
                PAL_ERROR   err;
                int         iSel;

                // The native call is tried first. Only a NOT_SUPPORTED result when coercion is
                // required falls back to Invoke; any other result goes to MISC.HandleAr before
                // iSel is returned.
                err = CTL.ListBoxGetSelIndex(m_hwn, out iSel);

            	if (TypePalError.AGL_ERROR_NOT_SUPPORTED == err && CoercionInvokeRequired)
                	return (int)Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "get_SelectedIndex", BindingFlags.Public | BindingFlags.Instance, null });
            	MISC.HandleAr(err);
                return iSel;
            }
            set {
            	PAL_ERROR   err;

            	// Other code in this class sets -1 to clear the selection. A NOT_SUPPORTED result
            	// when coercion is required sends the same value through Invoke; otherwise
            	// HandleAr deals with the error code.
            	err = CTL.ListBoxSetSelIndex(m_hwn, value);

            	if (TypePalError.AGL_ERROR_NOT_SUPPORTED == err && CoercionInvokeRequired)
                    Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "set_SelectedIndex", BindingFlags.Public | BindingFlags.Instance, new object[] { value } });
                else
                    MISC.HandleAr(err);
            }
        }

        /// <summary>
        /// Guard used by the public mutators: once a data source is set, items come only through
        /// SetItemsCore and SetItemCore, so direct edits throw ArgumentException.
        /// </summary>
        void _VerifyNoDataSource() {
            if (m_datasrc != null)
                throw new ArgumentException();
        }

        /// <summary>
        ///    <para>Raises the <see cref='System.Windows.Forms.ListBox.SelectedIndexChanged'/> event of the <see cref='System.Windows.Forms.ListBox'/> class.</para>
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);

            // Keeps the bound data manager in step with the selection. Position is written only
            // when it differs and something is selected, so clearing the selection (-1) never
            // moves the current record. For example, with Position 0 and a pick of row 3, Position
            // becomes 3. Each use of SelectedIndex here is a fresh native read.
            if (m_datamgr != null && m_datamgr.Position != SelectedIndex && SelectedIndex != -1)
            	m_datamgr.Position = SelectedIndex;

            // The event is raised after ListControl's handler and after the Position update, so
            // subscribers see the data manager already moved.
            if (m_evtSelectedIndexChanged != null)
            	m_evtSelectedIndexChanged(this, e);
        }

        protected override void OnDataSourceChanged(EventArgs e) {
        	// Re-dispatched through Invoke with NonPublic flags, because this method is protected.
        	if (CoercionInvokeRequired) {
                Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "OnDataSourceChanged", BindingFlags.NonPublic | BindingFlags.Instance, new object[] { e } });
				return;
			}

            // Unbinding empties the list. The selection is cleared first, then the native entries
            // and the collection, all inside one update bracket, so painting resumes even if a
            // step throws.
            if (DataSource == null) {
            	_BeginUpdate();
            	try {
	            	SelectedIndex = -1;
	            	m_objcol.ClearInternal();
            	}
            	finally {
            		_EndUpdate();
            	}
            }

            // The base handler runs only after the list has been emptied.
            base.OnDataSourceChanged(e);
        }

        protected override void OnDisplayMemberChanged(EventArgs e) {
           	base.OnDisplayMemberChanged(e);

            // After the base handler runs, the selection is set back to the data manager's current
            // Position.
            if (m_datamgr != null)
            	SelectedIndex = m_datamgr.Position;
        }

        /// <summary>
        ///    <para>
        ///       Gets or sets the item that is currently selected in the list box.
        ///       </para>
        /// </summary>
        public object SelectedItem {
            get {
                object  item;
                // A single native read of SelectedIndex. Any negative result maps to null;
                // otherwise the item is taken from the managed list at that index.
                int     i = SelectedIndex;

                if (i < 0)
                    item = null;
                else
                    item = m_objcol[i];

                return item;
            }

            set {
                // Null clears the selection, and an item not in the collection leaves the
                // selection unchanged. Lookup uses IndexOf, so when items are duplicated the first
                // equal one is selected.
                if (value != null) {
                    int i = m_objcol.IndexOf(value);
                    if (i >= 0) {
                        SelectedIndex = i;
                        return;
                    }
                }
                else {
                    SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        ///    <para> Gets or sets the top index.
        ///    </para>
        /// </summary>
        public int TopIndex {
            get {
                PAL_ERROR   err;
                int         iTop;

                // Same native-first pattern as SelectedIndex: only NOT_SUPPORTED with coercion
                // required is routed through Invoke.
                err = CTL.ListBoxGetTopIndex(m_hwn, out iTop);
            	if (TypePalError.AGL_ERROR_NOT_SUPPORTED == err && CoercionInvokeRequired)
                	return (int)Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "get_TopIndex", BindingFlags.Public | BindingFlags.Instance, null });
            	MISC.HandleAr(err);
                return iTop;
            }
            set {
            	PAL_ERROR   err;

            	err = CTL.ListBoxSetTopIndex(m_hwn, value);

            	if (TypePalError.AGL_ERROR_NOT_SUPPORTED == err && CoercionInvokeRequired)
                    Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "set_TopIndex", BindingFlags.Public | BindingFlags.Instance, new object[] { value } });
				else
					MISC.HandleAr(err);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        ///    <para>
        ///       Resumes painting the <see cref='System.Windows.Forms.ListBox'/>
        ///       control after painting is suspended by the BeginUpdate method.
        ///    </para>
        /// </summary>
        public void EndUpdate() {
            _EndUpdate();
        }

        /// <summary>
        ///    <para>
        ///       Maintains performance when items
        ///       are added to the <see cref='System.Windows.Forms.ListBox'/> one at a time
        ///       by preventing the control from drawing until the <see cref='System.Windows.Forms.ListBox.EndUpdate'/> method is called.
        ///    </para>
        /// </summary>
        public void BeginUpdate() {
            // Pair each call with EndUpdate. The internal callers in this class put _EndUpdate in
            // a finally block, so the pair stays balanced even when an exception is thrown.
            _BeginUpdate();
        }
        #endregion

        /// <include file='doc\ListBox.uex' path='docs/doc[@for="ListBox.ObjectCollection"]/*' />
        /// <summary>
        /// <para>Holds a collection of objects for a <see cref='System.Windows.Forms.ListBox'/>.</para>
        /// </summary>
        public class ObjectCollection: IList {
            /// <summary>
            /// Managed copy of the native entries. Index i here matches native entry i, which is
            /// why every mutator changes this list and then the native control at the same index.
            /// Count, Contains, IndexOf and the indexer getter read only this list.
            /// </summary>
            internal ArrayList m_rlobj;
            private ListBox m_lbx;

            internal ObjectCollection(ListBox lbx) {
                m_lbx = lbx;
                m_rlobj = new ArrayList();
            }

            public virtual object this[int index] {
                get {
                    return m_rlobj[index];
                }
                set {
                	// coercion invoke handling
	                if (m_lbx.CoercionInvokeRequired) {
	                	// The set_Item accessor is run again through Invoke, with both the index
	                	// and the value as arguments.
	                	m_lbx.Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox.ObjectCollection), this, "set_Item", BindingFlags.Public | BindingFlags.Instance, new object[] { index, value } });
						return;
					}

                    // The data source guard runs before the null check, so a bound list throws
                    // ArgumentException even when value is null.
                    m_lbx._VerifyNoDataSource();

                    if (value == null)
                        throw new ArgumentNullException();

                    // The managed list is written first, so an out-of-range index throws from
                    // ArrayList before the native entry is touched.
                    m_rlobj[index] = value;
                    m_lbx._NativeSetEntry(index, value);
                }
            }

            public int Count {
                get {
                    return m_rlobj.Count;
                }
            }

            bool ICollection.IsSynchronized {
                get {
                    return false;
                }
            }

            object ICollection.SyncRoot {
                get {
                    // The collection itself is its sync root. IsSynchronized reports false, and no
                    // member here takes a lock.
                    return this;
                }
            }


            /// <include file='doc\ListBox.uex' path='docs/doc[@for="ListBox.ObjectCollection.Add"]/*' />
            public int Add(object obj) {
            	// Returns the new item's index, which is Count - 1 after the append; adding to a
            	// list of 4 items returns 4. Under coercion the index comes back boxed from
            	// Invoke.
            	if (m_lbx.CoercionInvokeRequired)
					return (int)m_lbx.Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox.ObjectCollection), this, "Add", BindingFlags.Public | BindingFlags.Instance, new object[] { obj } });

                m_lbx._VerifyNoDataSource();

                if (obj == null)
                    throw new ArgumentNullException();

                m_rlobj.Add(obj);
                m_lbx._NativeAdd(obj);

        		return (m_rlobj.Count - 1);
            }

            /// <summary>
            /// The public path checks for a data source. ClearInternal skips that check, so
            /// SetItemsCore and OnDataSourceChanged can empty a bound list.
            /// </summary>
            public virtual void Clear() {
            	// coercion invoke handling
                if (m_lbx.CoercionInvokeRequired) {
                	m_lbx.Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox.ObjectCollection), this, "Clear", BindingFlags.Public | BindingFlags.Instance, null });
					return;
				}

                m_lbx._VerifyNoDataSource();

                ClearInternal();
            }

            internal void ClearInternal() {
                // Native entries are deleted first, then the managed list is cleared. An empty
                // list causes no native deletions.
                m_lbx._NativeClear();
                m_rlobj.Clear();
            }

            public bool Contains(object obj) {
                return m_rlobj.Contains(obj);
            }

            public int IndexOf(object obj) {
                return m_rlobj.IndexOf(obj);
            }

            public void Insert(int index, object obj) {
            	// coercion invoke handling
                if (m_lbx.CoercionInvokeRequired) {
                	m_lbx.Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox.ObjectCollection), this, "Insert", BindingFlags.Public | BindingFlags.Instance, new object[] { index, obj } });
					return;
				}

                m_lbx._VerifyNoDataSource();

                if (obj == null)
                    throw new ArgumentNullException();

                // Later items shift up by one in both lists. An index equal to Count appends, as
                // ArrayList.Insert allows.
                m_rlobj.Insert(index, obj);
                m_lbx._NativeInsert(index, obj);
            }

            public void Remove(object obj) {
                // Finds the first equal item and does nothing if there is none. No coercion check
                // is made here; RemoveAt does its own.
                int index = m_rlobj.IndexOf(obj);
                if (index >= 0)
                    RemoveAt(index);
            }

            public void RemoveAt(int index) {
            	// coercion invoke handling
            	if (m_lbx.CoercionInvokeRequired) {
                	m_lbx.Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox.ObjectCollection), this, "RemoveAt", BindingFlags.Public | BindingFlags.Instance, new object[] { index } });
					return;
				}

                m_lbx._VerifyNoDataSource();

            	// _NativeRemoveAt reads the selection before it deletes the native entry.
            	m_rlobj.RemoveAt(index);
                m_lbx._NativeRemoveAt(index);
            }

            void ICollection.CopyTo(Array array, int index) {
            	m_rlobj.CopyTo(array, index);
            }

            public IEnumerator GetEnumerator() {
                return m_rlobj.GetEnumerator();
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

            /// <summary>
            /// Called by SetItemsCore and, unlike Add, does not check for a data source. Every item
            /// is checked for null before anything changes, so a null anywhere leaves both lists
            /// untouched. The native adds run inside one update bracket.
            /// </summary>
            internal void AddRangeInternal(ICollection colItems) {
                foreach (object item in colItems) {
                    if (item == null)
                        throw new ArgumentNullException();
                }

                m_rlobj.AddRange(colItems);

                m_lbx._BeginUpdate();

                try {
                	foreach (object item in colItems)
            			m_lbx._NativeAdd(item);
                }
                finally {
                    m_lbx._EndUpdate();
                }
            }
        } //ObjectCollection

        /// <summary>
        /// Appends one native entry by reading the current count and inserting at that position.
        /// With 3 entries, iLast is 3, the new text goes to index 3, and 3 is returned. If the
        /// count query fails, the insert is skipped and HandleAr receives the count error.
        /// </summary>
        private int _NativeAdd(object item) {
            int     iLast;

            PAL_ERROR err = CTL.ListBoxGetCount(m_hwn, out iLast);
            if (TypePalError.AGL_ERROR_SUCCESS <= err) {
                string sz = GetItemText(item);
                err = CTL.ListBoxInsertEntry(m_hwn, iLast, sz, sz.Length);
            }
            MISC.HandleAr(err);

			return iLast;
        }

        /// <summary>
        /// Replaces the text of an existing native entry with the item's display text, passing the
        /// string and its length.
        /// </summary>
        private void _NativeSetEntry(int index, object value) {
        	string  s = GetItemText(value);
            PAL_ERROR err = CTL.ListBoxSetEntry(m_hwn, index, s, s.Length);
            MISC.HandleAr(err);
        }

	    private void _NativeClear() {
            _BeginUpdate();

            try {
	            PAL_ERROR	err;
	        	int			i;

	            err = CTL.ListBoxGetCount(m_hwn, out i);

	            // Deletes index 0 once per counted entry. With 3 entries the post-decrement test
	            // passes for 3, 2 and 1, so three deletions run. The loop stops at the first error
	            // code below success, and HandleAr then reports it.
	            while (TypePalError.AGL_ERROR_SUCCESS <= err && i-- > 0)
	                err = CTL.ListBoxDeleteEntry(m_hwn, 0);

	            MISC.HandleAr(err);
            }
            finally {
                _EndUpdate();
            }
        }

        private void _NativeRemoveAt(int index) {
            PAL_ERROR   err;
            // The selection is read before the delete, so the check below compares against the
            // index that was selected when the call began.
            int			iSelected = SelectedIndex;

            err = CTL.ListBoxDeleteEntry(m_hwn, index);
            MISC.HandleAr(err);

			// When the removed entry was the selected one and AppDomain.CompatVersion.Major is
			// above 1, SelectedIndexChanged is raised here. With selection 2, RemoveAt(2) raises
			// it and RemoveAt(0) does not.
			if ((index == iSelected) && (1 < AppDomain.CompatVersion.Major)) {
            	OnSelectedIndexChanged(EventArgs.Empty);
		    }
        }

        private void _NativeInsert(int index, object item) {
        	string  sz = GetItemText(item);
        	
            PAL_ERROR err = CTL.ListBoxInsertEntry(m_hwn, index, sz, sz.Length);
            MISC.HandleAr(err);
        }

        /// <summary>
        /// called by ListControl when the dataSource and/or dataMember is set
        /// </summary>
        protected override void SetItemsCore(IList value) {
        	// ListControl calls this with the bound list. Inside one update bracket it clears
        	// without the data source check, adds every item, then selects the data manager's
        	// Position.
        	if (CoercionInvokeRequired) {
                Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "SetItemsCore", BindingFlags.NonPublic | BindingFlags.Instance, new object[] { value } });
				return;
			}

            _BeginUpdate();
            try {
                m_objcol.ClearInternal();

                m_objcol.AddRangeInternal(value);

                if (m_datamgr != null)
                    SelectedIndex = m_datamgr.Position;
            }
            finally {
                _EndUpdate();
            }
        }

        protected override void SetItemCore(int index, object value) {
            // Null is rejected before coercion, so the exception is thrown on the calling thread.
            // The write goes straight to m_rlobj and the native entry, skipping the indexer's data
            // source guard, which would throw for a bound list.
            if (value == null)
                throw new ArgumentNullException();

        	if (CoercionInvokeRequired) {
                Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(ListBox), this, "SetItemCore", BindingFlags.NonPublic | BindingFlags.Instance, new object[] { index, value } });
				return;
			}

            m_objcol.m_rlobj[index] = value;
            _NativeSetEntry(index, value);
        }
    }
}
