/*
 * Hosts tab pages whose order, selection and captions live in the native tab control. TabControl
 * forwards the selection-changed message as SelectedIndexChanged, while TabPageCollection, created
 * anew on each TabPages read, inserts, replaces and removes pages through CTL and keeps each
 * TabPage's m_tabOwner in step. A TabPage keeps its caption in m_strText while detached and in the
 * native tab while attached; the collection copies it across on every attach and detach.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public class TabControl : Control {

    public TabControl () : base (Microsoft.AGL.Forms.WNT.WNT_TAB) {}

    internal override PAL_ERROR WnProc (WM wm, int wParam, int lParam) {
      PAL_ERROR ar = PAL_ERROR.PAL_ERR_DEFAULT_HANDLING;

      switch (wm) {
        case Microsoft.AGL.Forms.WM.WM_TAB_NOTIFYSELCHANGED : {
          OnSelectedIndexChanged (EventArgs.Empty);
          ar = PAL_ERROR.PAL_ERR_NO_ERROR;
          break;
        }
        default:
          break;
      }

      if (ar == PAL_ERROR.PAL_ERR_DEFAULT_HANDLING) {
        ar = base.WnProc (wm, wParam, lParam);
      }

      return ar;
    }

    public int SelectedIndex {
      get {
        PAL_ERROR ar;
        int iTab;

        ar = CTL.TabGetSelIndex (m_hwn, out iTab);
        MISC.HandleAr (ar);
        return iTab;
      }
      set {
        PAL_ERROR ar = CTL.TabSetSelIndex (m_hwn, value);

        MISC.HandleAr (ar);
      }
    }

    private EventHandler m_ehSelectedIndexChanged;
    public event EventHandler SelectedIndexChanged {
      [MethodImpl (MethodImplOptions.Synchronized)]
      add {
        m_ehSelectedIndexChanged += value;
      }
      [MethodImpl (MethodImplOptions.Synchronized)]
      remove {
        m_ehSelectedIndexChanged -= value;
      }
    }

    protected virtual void OnSelectedIndexChanged (EventArgs e) {
      if (m_ehSelectedIndexChanged != null) {
        m_ehSelectedIndexChanged (this, e);
      }
    }

    public TabPageCollection TabPages {
      get {
        return new TabPageCollection (this);
      }
    }

    public class TabPageCollection : IList {
      internal TabControl m_tabOwner;

      public TabPageCollection (TabControl owner) {
        m_tabOwner = owner;
      }

      /// <summary>
      /// Builds a snapshot of the pages in tab order by querying each index; no further index is
      /// queried after a call returns a code below PAL_ERR_NO_ERROR.
      /// </summary>
      private Control[] _GetRgctl () {
        PAL_ERROR ar;
        Control[] rgctlRet;
        GCHandle gch;
        nint hwnTab = m_tabOwner.m_hwn;
        int cctl = Count;

        rgctlRet = new Control[cctl];
        ar = PAL_ERROR.PAL_ERR_NO_ERROR;
        for (int i = 0; i < cctl && PAL_ERROR.PAL_ERR_NO_ERROR <= ar; ++i) {
          ar = CTL.TabGetPage (hwnTab, i, out gch);
          rgctlRet[i] = _ControlFromGch (gch);
        }
        MISC.HandleAr (ar);
        return rgctlRet;
      }

      public int Count {
        get {
          PAL_ERROR ar;
          int ctab;

          ar = CTL.TabGetCount (m_tabOwner.m_hwn, out ctab);
          MISC.HandleAr (ar);
          return ctab;
        }
      }

      public void Insert (int index, TabPage tabPage) {
        // Each page can appear only once; a page already in this control is rejected.
        if (Contains (tabPage)) {
          throw new ArgumentException ();
        }
        // index may equal Count, which appends; Add relies on this.
        if (index < 0 || index > Count) {
          throw new ArgumentOutOfRangeException ();
        }

        PAL_ERROR ar;
        nint hwnTab = m_tabOwner.m_hwn;

        // The slot is created first and the page's window bound to it next; owner and caption are
        // set only when both calls succeed.
        ar = CTL.TabInsert (hwnTab, index);
        if (PAL_ERROR.PAL_ERR_NO_ERROR <= ar) {
          ar = CTL.TabSetPage (hwnTab, index, tabPage.m_hwn);
          if (PAL_ERROR.PAL_ERR_NO_ERROR <= ar) {
            // m_tabOwner must be set before Text is assigned, so the setter writes the saved
            // caption to the native tab instead of back into m_strText.
            tabPage.m_tabOwner = m_tabOwner;
            tabPage.Text = tabPage.m_strText;
            // Calls base._SetParent directly, so the _SetParent override, which would call Add
            // again, is not entered.
            tabPage._FireParentChanged ();
          }
        }
        MISC.HandleAr (ar);
      }

      void IList.Insert (int index, object value) {
        Insert (index, (TabPage)value);
      }

      public void Add (TabPage value) {
        Insert (Count, value);
      }

      int IList.Add (object value) {
        Add ((TabPage)value);
        return IndexOf ((TabPage)value);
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

      public virtual void Clear () {
        // Removes from the front, re-reading Count each pass, until the native count reaches zero.
        while (Count > 0) {
          RemoveAt (0);
        }
      }

      public bool Contains (TabPage page) {
        return !(IndexOf (page) == -1);
      }

      bool IList.Contains (object value) {
        return Contains ((TabPage)value);
      }

      /// <summary>
      /// Searches a fresh snapshot, so each call queries every tab; returns -1 when the page is not
      /// in this control.
      /// </summary>
      public int IndexOf (TabPage page) {
        Control[] rgctl = _GetRgctl ();
        return Array.IndexOf (rgctl, page, 0, rgctl.Length);
      }

      int IList.IndexOf (object value) {
        return IndexOf ((TabPage)value);
      }

      public void RemoveAt (int index) {
        PAL_ERROR ar;
        TabPage tabpage = this[index];

        // The caption is read while the tab still exists and saved, so Text keeps its value after
        // the page is detached.
        tabpage.m_strText = tabpage.Text;
        ar = CTL.TabDelete (m_tabOwner.m_hwn, index);
        if (PAL_ERROR.PAL_ERR_NO_ERROR <= ar) {
          tabpage.m_tabOwner = null;
          tabpage._FireParentChanged ();
        }
        MISC.HandleAr (ar);
      }

      void IList.Remove (object value) {
        RemoveAt (IndexOf ((TabPage)value));
      }

      public IEnumerator GetEnumerator () {
        return _GetRgctl ().GetEnumerator ();
      }

      object IList.this[int index] {
        get {
          return this[index];
        }
        set {
          this[index] = (TabPage)value;
        }
      }

      public virtual TabPage this[int index] {
        get {
          PAL_ERROR ar;
          GCHandle gch;

          ar = CTL.TabGetPage (m_tabOwner.m_hwn, index, out gch);
          MISC.HandleAr (ar);
          return (TabPage)(object)_ControlFromGch (gch);
        }
        set {
          PAL_ERROR ar;
          TabPage tabpage = this[index];

          // A page that already has a tab owner is detached first; if that removes it from this
          // control at a lower position, the page being replaced moves down, so its index is
          // looked up again. E.g. pages A,B,C and this[2] = A: A is removed, C moves to index 1,
          // and A then replaces C there.
          if (value.m_tabOwner != null && tabpage != value) {
            value.Parent = null;
            index = IndexOf (tabpage);
          }

          if (tabpage != value) {
            // The outgoing page's caption is saved before its slot is taken over, and the incoming
            // page's saved caption is pushed to the tab once it owns it.
            tabpage.m_strText = tabpage.Text;
            ar = CTL.TabSetPage (m_tabOwner.m_hwn, index, value.m_hwn);
            if (PAL_ERROR.PAL_ERR_NO_ERROR <= ar) {
              tabpage.m_tabOwner = null;
              value.m_tabOwner = m_tabOwner;
              value.Text = value.m_strText;
              tabpage._FireParentChanged ();
              value._FireParentChanged ();
            }
            MISC.HandleAr (ar);
          }
        }
      }

      void ICollection.CopyTo (Array dest, int index) {
        _GetRgctl ().CopyTo (dest, index);
      }

      object ICollection.SyncRoot {
        get {
          return this;
        }
      }

      bool ICollection.IsSynchronized {
        get {
          return false;
        }
      }
    }
  }

  public class TabPage : Panel {
    /// <summary>
    /// Null while the page is in no tab control; Text and _SetParent switch on this.
    /// </summary>
    internal TabControl m_tabOwner = null;
    internal string m_strText;

    public TabPage () : base (Microsoft.AGL.Forms.WNT.WNT_TABPAGE) {
      m_strText = "";
    }

    internal void _FireParentChanged () {
      // cause the parent setter to run even if the parent ref didn't change
      base._SetParent (m_tabOwner);
    }

    /// <summary>
    /// Null detaches from the current owner; a tab control parent moves the page there, removing it
    /// from any previous owner first; any other kind of parent throws ArgumentException.
    /// </summary>
    internal override void _SetParent (Control ctlParent) {
      if (ctlParent == null) {
        if (m_tabOwner != null) {
          m_tabOwner.TabPages.RemoveAt (m_tabOwner.TabPages.IndexOf (this));
          m_tabOwner = null;
        }
      } else {
        if (ctlParent.m_wnt == Microsoft.AGL.Forms.WNT.WNT_TAB) {
          if (m_tabOwner != null) {
            m_tabOwner.TabPages.RemoveAt (m_tabOwner.TabPages.IndexOf (this));
          }
          m_tabOwner = (TabControl)ctlParent;
          m_tabOwner.TabPages.Add (this);
        } else {
          throw new ArgumentException ();
        }
      }
    }

    protected override void Dispose (bool disposing) {
      // Parent is cleared before base disposal runs, and only on the first disposing call.
      if (disposing && !m_fDisposed) {
        Parent = null;
      }
      base.Dispose (disposing);
    }

    public override string Text {
      get {
        // Detached pages answer from the saved caption without a native call.
        if (m_tabOwner == null) {
          return m_strText;
        }

        PAL_ERROR ar;
        nint hwnTab = m_tabOwner.m_hwn;
        int iTab = m_tabOwner.TabPages.IndexOf (this);
        string txt = null;
        int cch = 0;

        // Two calls: the first, with a null buffer, reports the length in cch; the second fills a
        // buffer of that size. If either fails, txt stays null.
        ar = CTL.TabGetCaption (hwnTab, iTab, null, ref cch);
        if (PAL_ERROR.PAL_ERR_NO_ERROR <= ar) {
          char[] rgch = new char[cch];
          ar = CTL.TabGetCaption (hwnTab, iTab, rgch, ref cch);
          if (PAL_ERROR.PAL_ERR_NO_ERROR <= ar) {
            txt = new String (rgch);
          }
        }
        MISC.HandleAr (ar);
        return txt;
      }
      set {
        if (m_tabOwner != null) {
          PAL_ERROR ar = CTL.TabSetCaption (m_tabOwner.m_hwn, m_tabOwner.TabPages.IndexOf (this),
            value, value == null ? 0 : value.Length);

          MISC.HandleAr (ar);
        } else {
          // While detached, the caption is only stored; it reaches a tab when the page is
          // inserted.
          m_strText = value;
        }
      }
    }
  }
}
