/*
 * Wraps a native combo box handle, keeps a managed item list in step with the native entries, and
 * raises text and selection events from native notifications. ObjectCollection holds the items in
 * an ArrayList and calls ComboBox's _Native helpers so that each managed change is matched by a
 * native entry at the same index. Public item edits are refused while a data source is bound. The
 * data-binding overrides use the Internal paths, which skip that check. Members that check
 * CoercionInvokeRequired rerun themselves through Invoke by reflection name when it holds, then
 * return early. Native selection changes go from WnProc into OnSelectedIndexChanged, which also
 * moves the data manager's position.
 */
namespace System.Windows.Forms {
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

public class ComboBox : ListControl {

    /// <summary>
    /// Set only while WnProc raises events for a native selection change, so Text read inside those
    /// handlers comes from _GetText instead of base.Text.
    /// </summary>
    private bool m_fActualTextInvalid;
    internal ComboBox.ObjectCollection m_objcol;
    /// <summary>
    /// Subscribers to SelectedIndexChanged, called from OnSelectedIndexChanged after the base class
    /// handler.
    /// </summary>
    private EventHandler ai;

    public event EventHandler SelectedIndexChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        add { ai += value;  }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
        remove { ai -= value; }
    }
    
    public ComboBox() : base(WNT.WNT_COMBOBOX) {
        m_objcol = new ObjectCollection(this);
    }

    /// <summary>
    /// Handles the two combo notifications itself and returns PAL_Error_NoDefaultProcessing for
    /// them. Any other message leaves dResult at 0 and is passed to base.WnProc.
    /// </summary>
    internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam) {
        PAL_ERROR dResult = 0;
        switch (wm) {
        case WM.WM_LIST_NOTIFYSELCHANGED:
            // Let's ask for the text, as actual combo text, not the candidate.
            m_fActualTextInvalid = true;
            // NOTE: there is no notification on actual combo text change
            //       We evaluate the need to do this each time we get the notification that SelChanged.
            //       So we don't send TextChanged when inside OnTextChanged - recursion avoiding.
            OnTextChanged(EventArgs.Empty);
            OnSelectedIndexChanged(EventArgs.Empty);
            // Cleared after both handlers have run, so later Text reads fall back to base.Text
            // unless a binding field is set.
            m_fActualTextInvalid = false;
            dResult = PAL_ERROR.PAL_Error_NoDefaultProcessing;
            break;
        case WM.WM_COMBOBOX_NOTIFYTEXTCHANGED:
            // Let's ask for the text, as actual combo text, not the candidate.
            m_fActualTextInvalid = false;
            OnTextChanged(EventArgs.Empty);
            dResult = PAL_ERROR.PAL_Error_NoDefaultProcessing;
            break;
        }
        if (dResult == 0) {
            dResult = base.WnProc(wm, wParam, lParam);
        }
        return dResult;
    }

    public ObjectCollection Items { get {
        return m_objcol;
    }}

    public override string Text {
        get {
            // When CoercionInvokeRequired holds, the getter reruns through Invoke by its
            // reflection name and returns that result. Other members that check the flag follow
            // the same pattern.
            if (CoercionInvokeRequired) return (string)Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "get_Text", BindingFlags.Instance | BindingFlags.Public, null);
            // Example: with entry 2 selected and no binding field, the entry text comes from
            // _GetText only during a selection notification. With nothing selected (index -1),
            // base.Text is returned.
            if ((SelectedIndex >= 0) 
                && (m_fActualTextInvalid || (m_bdginfoDisplay.BindingField.Length > 0))) {
                // The current combobox item has been modified by us for databinding or by the user typing, but it isn't committed.
                return _GetText(Items);
            }
            else {
                return base.Text;
            }
        }
        set {
            if (CoercionInvokeRequired) { Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "set_Text", BindingFlags.Instance | BindingFlags.Public, new object[] { value }); return;}
            // Clearing the flag makes later reads use base.Text unless an entry is selected and a
            // binding field is set.
            m_fActualTextInvalid = false;
            base.Text = value;
            // There is always a current entry that can be set.
            _SetText(Items, value);
        }
    }

    internal override Size _ClientSize {
        // The client area is reported as the whole control size, and setting it resizes the
        // control.
        get {return Size;}
        set {Size = value;}
    }

    public override int SelectedIndex {
        get {
            int i;
            PAL_ERROR har = CTL.ComboBoxGetSelIndex(m_hwn, out i);
            // The native call runs first. Only a PAL_Disconnected result with
            // CoercionInvokeRequired set reruns the getter through Invoke; every other result goes
            // to MISC.HandleAr.
            if (PAL_ERROR.PAL_Disconnected == har && CoercionInvokeRequired) return (int)Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "get_SelectedIndex", BindingFlags.Instance | BindingFlags.Public, null);
            MISC.HandleAr(har);
            return i;
        }
        set {
            PAL_ERROR har = CTL.ComboBoxSetSelIndex(m_hwn, value);
            if (PAL_ERROR.PAL_Disconnected == har && CoercionInvokeRequired) Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "set_SelectedIndex", BindingFlags.Instance | BindingFlags.Public, new object[] { value });
            else MISC.HandleAr(har);
        }
    }

    public ComboBoxStyle DropDownStyle {
        get {
            AGL_COMBOBOXSTYLE agl_comboboxstyle;
            PAL_ERROR har = CTL.ComboBoxGetStyle(m_hwn, out agl_comboboxstyle);
            MISC.HandleAr(har);
            // Only LIST maps to DropDownList; any other native style reads back as DropDown.
            return agl_comboboxstyle == AGL_COMBOBOXSTYLE.LIST ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        set {
            AGL_COMBOBOXSTYLE agl_comboboxstyle;
            switch (value) {
            case ComboBoxStyle.DropDownList:
                agl_comboboxstyle = AGL_COMBOBOXSTYLE.LIST;
                break;
            case ComboBoxStyle.DropDown:
                agl_comboboxstyle = AGL_COMBOBOXSTYLE.EDIT;
                break;
            default:
                // Only the two styles above are accepted; any other value throws before the native
                // style is touched.
                throw new ArgumentException();
            }
            PAL_ERROR har = CTL.ComboBoxSetStyle(m_hwn, agl_comboboxstyle);
            MISC.HandleAr(har);
        }
    }

    protected override void OnSelectedIndexChanged(EventArgs e) {
        base.OnSelectedIndexChanged(e);
        // Runs the base handler, then SelectedIndexChanged subscribers, then the data manager sync
        // below.
        if (ai != null) ai(this, e);

        // Data Management Support
        if (m_datamgr != null && m_datamgr.Position != SelectedIndex) {
            // IMPORTANT: Setting the m_datamgr position to SelectedIndex may result in feedback that calls OnSelectedIndexChanged again, 
            //            but this time with a SelectedIndex that *is* the same as m_datamgr.Position, so we don't go down this path a second time.
            m_datamgr.Position = SelectedIndex;
        }
    }

    protected override void OnDataSourceChanged(EventArgs e) {
        if (CoercionInvokeRequired) { Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "OnDataSourceChanged", BindingFlags.Instance | BindingFlags.NonPublic, new object[] { e }); return;}
        // Unbinding with a null DataSource clears the selection and empties both item lists before
        // the base handler runs. ClearInternal skips the data source check.
        if (DataSource == null) {
            SelectedIndex = -1;
            m_objcol.ClearInternal();
        }
        base.OnDataSourceChanged(e);
    }

    /// <summary>
    /// Appends by using the current native count as the insert position and returns that position.
    /// For example, with 3 entries the new text goes in at index 3. If reading the count fails, no
    /// insert is tried and the failure goes to HandleAr.
    /// </summary>
    private int _NativeAdd(object item) {
        int dbitemMac;
        PAL_ERROR har = CTL.ComboBoxGetCount(m_hwn, out dbitemMac);
        if (har >= 0) {
            string s = GetItemText(item);
            har = CTL.ComboBoxInsertEntry(m_hwn, dbitemMac, s, s.Length);
        }
        MISC.HandleAr(har);
        return dbitemMac;
    }

    private void _NativeSetEntry(int index, object item) {
        string s = GetItemText(item);
        PAL_ERROR har = CTL.ComboBoxSetEntry(m_hwn, index, s, s.Length);
        MISC.HandleAr(har);
    }

    private void _NativeInsert(int index, object item) {
        string s = GetItemText(item);
        PAL_ERROR har = CTL.ComboBoxInsertEntry(m_hwn, index, s, s.Length);
        MISC.HandleAr(har);
    }

    private void _NativeRemoveAt(int index) {
        PAL_ERROR har = CTL.ComboBoxDeleteEntry(m_hwn, index);
        MISC.HandleAr(har);
    }

    private void _NativeClear() {
        int dbitemMac;
        PAL_ERROR har = CTL.ComboBoxGetCount(m_hwn, out dbitemMac);
        // Reads the count once and deletes entry 0 that many times, stopping at the first failed
        // call. With 3 entries, index 0 is deleted three times.
        while (har >= 0 && dbitemMac-- > 0) {
            // Continue to walk upwards.  Don't need to leave space as the index is reread each time.
            har = CTL.ComboBoxDeleteEntry(m_hwn, 0);
        }
        MISC.HandleAr(har);
    }

    private void _VerifyNoDataSource() {
        // Guards the public item edits, which throw ArgumentException while a data source is
        // bound. The Internal and Core paths do not call this check.
        if (m_datasrc != null) {
            throw new ArgumentException();
        }
    }

    public void EndUpdate()
    {
        _EndUpdate();
    }

    public void BeginUpdate()
    {
        _BeginUpdate();
    }

    protected override void SetItemsCore(IList value) {
        if (CoercionInvokeRequired) { Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "SetItemsCore", BindingFlags.Instance | BindingFlags.NonPublic, new object[] { value }); return;}
        // Rebuilds from value by emptying both lists and adding every item through the Internal
        // paths, so the data source check of the public Add does not apply.
        m_objcol.ClearInternal();
        m_objcol.AddRangeInternal(value);
    }

    protected override void SetItemCore(int index, object value) {
        if (CoercionInvokeRequired) { Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ComboBox), this, "SetItemCore", BindingFlags.Instance | BindingFlags.NonPublic, new object[] { index, value }); return;}
        // Replaces the managed item and the native text without the null and data source checks of
        // the public indexer. The saved selection is then written back, so the selected index is
        // the same after the entry text changes.
        m_objcol.m_rlobj[index] = value;
        int sel = SelectedIndex;
        _NativeSetEntry(index, value);
        SelectedIndex = sel;
    }

    public object SelectedItem { get {
        object obj = null;
        int i = SelectedIndex;
        if (i >= 0) {
            // Reads from the managed list, so the result depends on that list matching the native
            // entries index for index.
            obj = m_objcol[i];
        }
        return obj;
    } set {
        // Null clears the selection. An object not found in Items leaves the selection unchanged.
        if (value != null) {
            int i = m_objcol.IndexOf(value);
            if (i >= 0) {
                SelectedIndex = i;
            }
        }
        else {
            SelectedIndex = -1;
        }
    }}


    /// <summary>
    /// Add, Insert, RemoveAt and the indexer setter update m_rlobj first and then the native entry
    /// at the same index. The reading members (indexer get, Count, Contains, IndexOf, enumeration)
    /// use only m_rlobj.
    /// </summary>
    public class ObjectCollection :  IList {

        internal ComboBox m_cbx;
        internal ArrayList m_rlobj;

        internal ObjectCollection(ComboBox cbx) {
            m_cbx = cbx;
            m_rlobj = new ArrayList();
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Item"]/*' />
        public virtual object this[int index] {
            get {
                return m_rlobj[index];
            }

            set {
                if (m_cbx.CoercionInvokeRequired) { m_cbx.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ObjectCollection), this, "set_Item", BindingFlags.Instance | BindingFlags.Public, new object[] { index, value }); return;}
                m_cbx._VerifyNoDataSource();
                if (value == null) {
                    throw new ArgumentNullException();
                }
                m_rlobj[index] = value;
                m_cbx._NativeSetEntry(index, value);
            }
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Count"]/*' />
        public int Count {
            get {
                return m_rlobj.Count;
            }
        }

        bool ICollection.IsSynchronized { 
            get{ return false;}
        }

        object ICollection.SyncRoot { 
            // The collection object itself serves as the sync root.
            get{ return this;}
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Add"]/*' />
        public int Add(object obj) {
            if (m_cbx.CoercionInvokeRequired) { return (int)m_cbx.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ObjectCollection), this, "Add", BindingFlags.Instance | BindingFlags.Public, new object[] { obj });}
            m_cbx._VerifyNoDataSource();
            if (obj == null) {
                throw new ArgumentNullException();
            }
            m_rlobj.Add(obj);
            m_cbx._NativeAdd(obj);
            // The returned index is the managed count minus one. This is the slot _NativeAdd
            // filled when both lists had the same length; _NativeAdd's own result is not used.
            return m_rlobj.Count - 1;
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Clear"]/*' />
        public void Clear() {
            if (m_cbx.CoercionInvokeRequired) { m_cbx.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ObjectCollection), this, "Clear", BindingFlags.Instance | BindingFlags.Public, null); return;}
            m_cbx._VerifyNoDataSource();
            ClearInternal();
        }

        internal void ClearInternal() {
            // Empties the native entries before the managed list. There is no data source check
            // here, so unbinding and SetItemsCore can use it.
            m_cbx._NativeClear();
            m_rlobj.Clear();
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Contains"]/*' />
        public bool Contains(object obj) {
            return m_rlobj.Contains(obj);
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.IndexOf"]/*' />
        public int IndexOf(object obj) {
            return m_rlobj.IndexOf(obj);
        }

        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Insert"]/*' />
        public void Insert(int index, object obj) {
            if (m_cbx.CoercionInvokeRequired) { m_cbx.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ObjectCollection), this, "Insert", BindingFlags.Instance | BindingFlags.Public, new object[] { index, obj }); return;}
            m_cbx._VerifyNoDataSource();
            if (obj == null) {
                throw new ArgumentNullException();
            }
            m_rlobj.Insert(index, obj);
            m_cbx._NativeInsert(index, obj);
        }
        
        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.Remove"]/*' />
        public void Remove(object obj) {
            // An object not in the list gives index -1 and is ignored.
            int index = m_rlobj.IndexOf(obj);
            if (index >= 0) {
                RemoveAt(index);
            }
        }
        
        /// <include file='doc\ComboBox.uex' path='docs/doc[@for="ComboBox.ObjectCollection.RemoveAt"]/*' />
        public void RemoveAt(int index) {
            if (m_cbx.CoercionInvokeRequired) { m_cbx.Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(ObjectCollection), this, "RemoveAt", BindingFlags.Instance | BindingFlags.Public, new object[] { index }); return;}
            // Remove reaches this check through RemoveAt, so removing by object is refused in the
            // same way while a data source is bound.
            m_cbx._VerifyNoDataSource();
            m_rlobj.RemoveAt(index);
            m_cbx._NativeRemoveAt(index);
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

        internal void AddRangeInternal(ICollection colItems) {
            // Every item is checked for null before anything is added, so a null anywhere leaves
            // both lists unchanged. The collection is then enumerated a second time for the native
            // adds.
            foreach (object obItem in colItems) {
                if (obItem == null) {
                    throw new ArgumentNullException();
                }
            }
            m_rlobj.AddRange(colItems);
            foreach (object obItem in colItems) {
                m_cbx._NativeAdd(obItem);
            }
        }
    }
}
}
