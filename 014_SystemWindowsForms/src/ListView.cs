namespace System.Windows.Forms {
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

public class ListView : Control {
	// native result codes
	private const int E_INVOKEREQUIRED = unchecked((int)0x80002000);	// call must be made on the owning thread
	private const int S_HANDLED = 0x1001;								// notification handled here

	//
	internal ListViewItemCollection m_lvic;
	internal ColumnHeaderCollection m_chc;
	private SelectedIndexCollection m_sic;

	private View m_view = System.Windows.Forms.View.LargeIcon;
	internal bool m_fCheckBoxes;
	private bool m_fFullRowSelect;
	private ColumnHeaderStyle m_headsty = ColumnHeaderStyle.Clickable;	// columns header style:
	private ImageList m_ilLarge;	             // Image lists for items
    private ImageList m_ilSmall;

	/// <summary>
	/// While true, check-change notifications only copy the control's state into m_fChecked and
	/// raise no ItemCheck.
	/// </summary>
	private bool m_fIgnoreItemCheck = false;	// avoid item check loop
	private bool m_fEnableRedraw = true;
	private ItemActivation m_activation = ItemActivation.Standard;

	//
	public event EventHandler ItemActivate;
	public event ColumnClickEventHandler ColumnClick;
	public event EventHandler SelectedIndexChanged;
	public event ItemCheckEventHandler ItemCheck;

	//
	public ListView() : base(Microsoft.AGL.Forms.WNT.WNT_LISTVIEW) {
		Visible = true;
	}

	// Properties
	public View View {
		get { return m_view; }
		set {
			m_view = value;
            // Set style
            ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_VIEW_STYLE));
		}
	}

	public bool CheckBoxes {
		get { return m_fCheckBoxes; }
		set {
			// BeginUpdate and EndUpdate force the redraw flag to false and then true. The saved
			// value is put back so that a caller's own BeginUpdate is still the one sent by the
			// next style call.
			bool fEnableRedraw = m_fEnableRedraw;
			BeginUpdate();
			m_fIgnoreItemCheck = true;	// dont fire OnItemCheck() during this change
			if (m_fCheckBoxes && !value) {
				foreach (ListViewItem lvi in this.Items) {
					bool fChecked = lvi.Checked;
				}
			}
			m_fCheckBoxes = value;
			// Set style
			ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_CHECKBOXES));
			// While check boxes are off, ntvGetCheckState and ntvSetCheckState leave the control
			// alone. Turning them on pushes each item's stored m_fChecked to the control.
			if (m_fCheckBoxes) {
				foreach (ListViewItem lvi in this.Items) {
					lvi.Checked = lvi.m_fChecked;
				}
			}
			m_fIgnoreItemCheck = false;
			EndUpdate();
			m_fEnableRedraw = fEnableRedraw;
		}
	}

	public bool FullRowSelect {
		get { return m_fFullRowSelect; }
		set {
			m_fFullRowSelect = value;
			// Set style
			ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_FULLROW_SELECT));

		}
	}

	public ColumnHeaderStyle HeaderStyle {
		get { return m_headsty; }
		set {
			m_headsty = value;
			// Set style
			ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_HEADER_STYLE));
		}
	}

	public ListViewItem FocusedItem {
		get {
			int iItem;
			PAL_ERROR ar = CTL.ListViewGetFocusedItemIndex(m_hwn, out iItem);
			// The call is redirected only when the control asks for it and this thread is not the
			// owner; any other code goes to HandleAr.
			if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
                // The call is repeated by name through reflection on the owning thread. The name
                // and the BindingFlags must match the member exactly, or the marshalled call
                // cannot find it.
                return (ListViewItem)Invoke(new MethodCallerHandler(MethodCaller.Call),
                    new object[] {typeof(ListView), this, "get_FocusedItem", BindingFlags.Instance | BindingFlags.Public, null});
            }
            MISC.HandleAr(ar);
			// A negative focused index means no item has focus, and null is returned.
			return iItem >= 0 ? this.Items[iItem] : null;	// selected item
		}
	} 

	public ListViewItemCollection Items {
		get {
			// The collection is created lazily and on the owning thread, because its constructor
			// reads the native item count.
			if (m_lvic == null) {
				if (this.CoercionInvokeRequired){
	                return (ListViewItemCollection)Invoke(new MethodCallerHandler(MethodCaller.Call),
		                                                    new object[] {typeof(ListView), this, "get_Items", BindingFlags.Instance | BindingFlags.Public, null});
				} else {
					m_lvic = new ListViewItemCollection(this);
				}
			}
			return m_lvic;
		}
	}

	public ColumnHeaderCollection Columns {
		get {
			if (m_chc == null) {
				m_chc = new ColumnHeaderCollection(this);
			}
			return m_chc;
		}
	}
	//
	// Summary:
	//     Gets the selected items in the control.
	//
	// Returns:
	//     A System.Windows.Forms.ListView.SelectedIndexCollection containing the
	//     indexes of the selected items in the control.
	public SelectedIndexCollection SelectedIndices {
		get  {
			if (m_sic == null) {
				m_sic = new SelectedIndexCollection(this);
			}
			return m_sic;
		}
	}


	/* ***************************************************************
	 * ImageList
	 *************************************************************** */
	// Summary:
	//     Gets or sets the System.Windows.Forms.ImageList to use when displaying each
	//     item's icon.
	//
	// Returns:
	//     The System.Windows.Forms.ImageList to use when displaying items' icons.
  
	public ImageList SmallImageList {
        get { return m_ilSmall; }
		set {
			m_ilSmall = value;
            // Set it
            ntvSetImageList(true);
        }
    }
    public ImageList LargeImageList {
        get { return m_ilLarge; }
        set { 
			m_ilLarge = value;
            // Set it
            ntvSetImageList(false);
        }
	}

	public ItemActivation Activation {
		get { return m_activation; }
		set {
			m_activation = value;
			// Set style
			ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_ACTIVATION));
		}
	}

	/* ***************************************************************
	 * Methods
	 *************************************************************** */
	public void Clear() {
		// This saves and restores the redraw flag the same way as the CheckBoxes setter.
		bool fEnableRedraw = m_fEnableRedraw;
		BeginUpdate();
		// Columns are cleared before items. Each column removal re-sends sub-items, so clearing
		// items first would leave fewer to re-send.
		this.Columns.Clear();
		this.Items.Clear();
		EndUpdate();
		m_fEnableRedraw = fEnableRedraw;
	}

	/// <summary>
	/// Calls do not nest. A single EndUpdate turns redraw back on however many BeginUpdate calls
	/// came before it.
	/// </summary>
	public void BeginUpdate() {
		m_fEnableRedraw = false;
		ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_ENABLE_REDRAW));
	}
	public void EndUpdate() {
		m_fEnableRedraw = true;
		ntvSetStyleEx(new AGL_LVSTYLE(AGL_LVSTYLE_GRBIT.BITF_ENABLE_REDRAW));
	}

	public void EnsureVisible(int index) {
		// A collection that was never created counts as empty, so any index throws.
		if (m_lvic == null || index < 0 || index >= m_lvic.m_rllvi.Count) {
			throw new ArgumentException();
		}
		PAL_ERROR ar = CTL.ListViewEnsureVisible(m_hwn, index);
		if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
            Invoke(new MethodCallerHandler(MethodCaller.Call),
                new object[] {typeof(ListView), this, "EnsureVisible", BindingFlags.Instance | BindingFlags.Public,
								new object[] {index}
							});
		} else
            MISC.HandleAr(ar);
	} 

	/* ***************************************************************
	 * Event handlers
	 *************************************************************** */

	protected virtual void OnItemActivate(EventArgs e) {
		if (ItemActivate != null) {
			ItemActivate(this, e);
		}
	}
	protected virtual void OnColumnClick(ColumnClickEventArgs e) {
		if (ColumnClick != null) {
			ColumnClick(this, e);
		}
	}
	protected virtual void OnSelectedIndexChanged(EventArgs e) {
		if (SelectedIndexChanged != null) {
			SelectedIndexChanged(this, e);
		}
	}
	protected virtual void OnItemCheck(ItemCheckEventArgs e) {
		if (ItemCheck != null) {
			ItemCheck(this, e);
		}
	}

	/* ***************************************************************
	 * Scaling
	 *************************************************************** */
	// ListViews app doesnt resize like any other anchored control (i.e. given the anchors button); 
	//	to preserve that they dont want the list view column headers to change relative width
	//	to one another when the listview changes size

	protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
		// change column widths
		if (m_chc != null && (specified & BoundsSpecified.Width) == BoundsSpecified.Width) {
			int iMax = m_chc.Count;

            ColumnHeader ch;
			int width;
			float factorWidth = factor.Width;
			for (int i = 0; i < iMax; i++) {
				ch = m_chc[i];
				width = ch.Width;
				if (width > 0) {
					ch.Width = MISCDraw.ScaleInt(width, factorWidth);
				}
			}
		}
		base.ScaleControl(factor, specified);
	}

	/* ***************************************************************
	 * Notification Messages
	 *************************************************************** */
	//
	// WNT will call our WnProc() message handler.     
	//
	// When WinMSG gets a relevant WNT notification for a Form it distributes
	//  it to this handler. The return value is our attempt to distinguish Request 
	//  VS Notify.
	//
	//	Intercept the special WNT_LISTVIEW notifications; we return a handled code for the ones we 
	// handle.  Others we pass along to the base class base.WnProc.

	internal override PAL_ERROR WnProc(Microsoft.AGL.Forms.WM wm, Int32 wParam, Int32 lParam)
	{
		PAL_ERROR ar = 0;
		switch (wm) {
		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_CLICK:
			HandleSingleClick(lParam);
			ar = (PAL_ERROR)S_HANDLED;
			break;

		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_DOUBLE_CLICK:
			HandleDoubleClick(lParam);
			ar = (PAL_ERROR)S_HANDLED;
			break;

		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_ITEM_ACTIVATE:
			HandleItemActivate(lParam);
			ar = (PAL_ERROR)S_HANDLED;
			break;

		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_ITEM_CHANGED:
			UpdateSelectedIndex(lParam);
			ar = (PAL_ERROR)S_HANDLED;
			break;

		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_ITEM_CHANGING:
			// A wParam of 1 means the item is about to become checked.
			ar = HandleItemCheckV2(wParam == 1, lParam);
			break;

		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_ITEM_CHECK_CHANGED:
			HandleItemCheck(lParam, (wParam == 1));
			ar = (PAL_ERROR)S_HANDLED;
			break;


		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_COLUMN_CLICK:
			HandleColumnClick(lParam);
			ar = (PAL_ERROR)S_HANDLED;
			break;

		case Microsoft.AGL.Forms.WM.WM_LISTVIEW_AUTORESIZE:
			_AutoSizeAll();
			ar = (PAL_ERROR)S_HANDLED;
			break;
		}

		// Zero means no case above claimed the message. HandleItemCheckV2 can leave it at zero on
		// purpose, so the change goes on to the base handler.
		if (ar == 0) {
			ar = base.WnProc(wm, wParam, lParam); 
		}
		return ar;
	}

	internal PAL_ERROR HandleItemCheckV2(bool fNewValue, int iItem) {
		// a change made by this class is applied by the control without raising ItemCheck
		if (m_fIgnoreItemCheck) {
			return (PAL_ERROR)0;
		}
		CheckState csNew;
		CheckState csPrev;
		if (fNewValue) {
			csNew = CheckState.Checked;
			csPrev = CheckState.Unchecked;
		} else {
			csNew = CheckState.Unchecked;
			csPrev = CheckState.Checked;
		}

		ItemCheckEventArgs e = new ItemCheckEventArgs(iItem, csNew, csPrev);
		this.OnItemCheck(e);

		// determine return value
		PAL_ERROR ar;
		// NewValue is folded to 0 or 1, so Indeterminate counts as checked. If the handler set
		// NewValue back to the previous state, S_HANDLED stops the control from applying the
		// change. For example, an item going from Unchecked to Checked has csPrev 0, and a handler
		// that sets Unchecked gives 0 == 0.
		if ((e.NewValue != 0 ? 1 : 0) == (int)csPrev) {
		
			// app/user changed the check state;
			// tell the control not to set the value;
			// eat the WM
			ar = (PAL_ERROR)S_HANDLED;
		} else {
			// Zero means not handled, so WnProc also passes this message on to base.WnProc and the
			// control applies the new state.
			ar = 0;
		}
		return ar;	// normal processing by the control
	}

	internal void HandleItemCheck(int iItem, bool fCurrentValue) {
		// When the flag is set, the change came from this class, so only the stored state is
		// synced in the else branch.
		if (m_fIgnoreItemCheck == false) {
			// not an internal check property state change.
			if (AppDomain.CompatVersion.Major > 1) {
                bool fNewValue = this.Items[iItem].Checked;
                // event will be raised when AGL gets the notification and actuates the property
                return;
            }

			// CLR V1.0 set the checked property before raising item check
			// Checked based strictly off the current value before the state change.  If we
			//	have a new value for the state change pass it back to the control.  Even if
			//	it had a new value there was no distinquishing it from outselves setting it.
			CheckState fCurrState;
			CheckState fNewState;
			if (fCurrentValue) {
				fNewState = CheckState.Checked;
			} else {
				fNewState = CheckState.Unchecked;
			}
			if (this.Items[iItem].Checked) {
				fCurrState = CheckState.Checked;
			} else {
				fCurrState = CheckState.Unchecked;
			}

			// notify app
			ItemCheckEventArgs ice = new ItemCheckEventArgs(iItem, fCurrState, fNewState);
			OnItemCheck(ice);

			// app might have cancel the change with a false value in e.NewValue; we return the
			//	the control's conditions assuming the app cancelled the call.  So if there is
			//	a change back call the control and have it set the value.
			if (fCurrState != ice.NewValue) {
				// Writing Checked sends the handler's NewValue back to the control when it differs
				// from the item's stored state.
				this.Items[iItem].Checked = (ice.NewValue == CheckState.Checked);
			}
		} else {
			// internal property caused this.  make sure we set m_fChecked so the status always
			//	reflects the control state
			this.Items[iItem].m_fChecked = fCurrentValue;	
		}

	}

	internal void UpdateSelectedIndex(int iItem) {
		if (this.SelectedIndices.Update()) {
			OnSelectedIndexChanged(new EventArgs());
		}
	}

	internal void HandleSingleClick(int iItem) {
		UpdateSelectedIndex(iItem);
	}
	internal void HandleDoubleClick(int iItem) {
		UpdateSelectedIndex(iItem);
	}

	/// <summary>
	/// The selection is refreshed before ItemActivate, so handlers see the current selection.
	/// </summary>
	internal void HandleItemActivate(int iItem) {
		// retain the selected index collection.  Up to the user to notice a change has occurred,
		//	but we at least want it in a valid state at this time.
		UpdateSelectedIndex(iItem);
		OnItemActivate(new EventArgs());
	}
	
	internal void HandleColumnClick(int iColumn) {
		// Column clicks are only enabled if the app sets the column headers to clickable
		// DOTNET says OnColumnClick should not fire to column headers not clickable.
		if (this.HeaderStyle == ColumnHeaderStyle.Clickable) {
			ColumnClickEventArgs cce = new ColumnClickEventArgs(iColumn);
			OnColumnClick(cce);
		}
	}

    /* ***************************************************************
	 * Native interfaces
	 *************************************************************** */

	internal int ntvGetSelectedCount() {
		PAL_ERROR ar;
		int iSelected;
		ar = CTL.ListViewGetSelectedCount(m_hwn, out iSelected);
		MISC.HandleAr(ar);
		return iSelected;
	}


	
	internal int[] ntvGetSelectedIndicies() {
		PAL_ERROR ar;
		int iCount;
		int[] rgIndex;

		// This checks the thread before any native call, because it makes two calls, a count and
		// then a fill, and both must run on the owning thread.
		if (this.CoercionInvokeRequired) {
	        return (int[])Invoke(new MethodCallerHandler(MethodCaller.Call),
                    new object[] {typeof(ListView), this, "ntvGetSelectedIndicies", BindingFlags.Instance | BindingFlags.NonPublic, null});
		}

		iCount = ntvGetSelectedCount();
		// The array is sized from the count just read, and the control fills at most
		// rgIndex.Length entries.
		rgIndex = new int[iCount];
		ar = CTL.ListViewGetSelectedIndicies(m_hwn, rgIndex, rgIndex.Length);
		MISC.HandleAr(ar);
		return rgIndex;
	}

	internal int ntvGetItemCount() {
		PAL_ERROR ar;
		int iIndex = 0;
		ar = CTL.ListViewGetItemCount(m_hwn, ref iIndex); 
		MISC.HandleAr(ar);
		return iIndex;
	}

	// Get an item - fill in as much as you can.
	//
	internal AGL_LVITEM ntvGetItem(AGL_LVITEM lvi) {
		PAL_ERROR ar = CTL.ListViewGetItem(m_hwn, ref lvi);
		if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
	        return (AGL_LVITEM)Invoke(new MethodCallerHandler(MethodCaller.Call),
                new object[] {typeof(ListView), this, "ntvGetItem", BindingFlags.Instance | BindingFlags.NonPublic,
							 new object[] {lvi}
							});
		} else
			MISC.HandleAr(ar);

        return lvi;
	}
	internal void ntvSetItem(AGL_LVITEM lvi) {
		PAL_ERROR ar = CTL.ListViewSetItem(m_hwn, ref lvi);
		if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
			Invoke(new MethodCallerHandler(MethodCaller.Call),
				new object[] {typeof(ListView), this, "ntvSetItem", BindingFlags.Instance | BindingFlags.NonPublic,
							 new object[] {lvi}
							});
		} else
			MISC.HandleAr(ar);
	}
	internal void ntvSetItemImage(int iItem, int iImage) {
		PAL_ERROR ar;
		AGL_LVITEM lvi;
		lvi = new AGL_LVITEM();
		lvi.m_mask = AGL_LVITEM_MASK.IMAGE;
		lvi.m_iItem = iItem;
		lvi.m_iImage = iImage;
		ar = CTL.ListViewSetItem(m_hwn, ref lvi);
		if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
			Invoke(new MethodCallerHandler(MethodCaller.Call),
				new object[] {typeof(ListView), this, "ntvSetItemImage", BindingFlags.Instance | BindingFlags.NonPublic,
							 new object[] {iItem, iImage}
							});
		} else
			MISC.HandleAr(ar);
	}

	internal string ntvGetText(bool fItem, int iIndex, int iSubIndex) {

		string sText = "";
		char[] rgch = null;
		int cch = 64;
		int iText = 0;
		PAL_ERROR ar = 0;
		bool f = true;
		// The buffer starts at 64 chars and doubles while the returned length fills it. A length
		// of cch-1 or more counts as possibly cut off, so 63 chars in a 64-char buffer is fetched
		// again with 128.
		while (f) {
			iText = cch;
			rgch = new char[cch];
			ar = CTL.ListViewGetText(m_hwn, fItem ? (BOOL)1 : (BOOL)0, iIndex, iSubIndex, rgch, ref iText);
			// Any negative code ends the loop. Only E_INVOKEREQUIRED is retried, by re-running
			// this method on the owning thread.
			if ((int)ar < 0) {
				if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
					return (string)Invoke(new MethodCallerHandler(MethodCaller.Call),
						new object[] {typeof(ListView), this, "ntvGetText", BindingFlags.Instance | BindingFlags.NonPublic,
									 new object[] {fItem, iIndex, iSubIndex}
									});
				}
				f = false;
			} else {

				if (iText < cch-1) {
					f = false;
				} else {
					cch = cch * 2;
				}
			}
		}

		MISC.HandleAr(ar);
		// The string is built only on a success code. If HandleAr returns on a failure, the result
		// stays empty.
		if ((int)ar >= 0) {
			sText = new string(rgch, 0, iText);
		}
		return sText;

	}

	internal void ntvSetText(bool fItem, int iIndex, int iSubIndex, string text) {
		PAL_ERROR ar = CTL.ListViewSetText(m_hwn, fItem ? (BOOL)1 : (BOOL)0, iIndex, iSubIndex, text, text != null ? text.Length : 0);
		if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
			Invoke(new MethodCallerHandler(MethodCaller.Call),
				new object[] {typeof(ListView), this, "ntvSetText", BindingFlags.Instance | BindingFlags.NonPublic,
							 new object[] {fItem, iIndex, iSubIndex, text}
							});
		} else
			MISC.HandleAr(ar);
	}
	internal void ntvInsertItem(AGL_LVITEM lvi, string text) {
		PAL_ERROR ar;
		if (this.CoercionInvokeRequired) {
			Invoke(new MethodCallerHandler(MethodCaller.Call),
				new object[] {typeof(ListView), this, "ntvInsertItem", BindingFlags.Instance | BindingFlags.NonPublic,
							 new object[] {lvi, text}
							});
		} else {
			// Notifications raised while inserting only set m_fChecked. The pending check state is
			// applied after the insert.
			m_fIgnoreItemCheck = true;	// dont report setting check state
			ar = CTL.ListViewInsertItem(m_hwn, ref lvi, text, text != null ? text.Length : 0);
			MISC.HandleAr(ar);
			m_fIgnoreItemCheck = false;
		}
    }

	// Delete an item
	internal void ntvDeleteItem(bool fAllItems, int iIndex) {
		PAL_ERROR ar = CTL.ListViewDeleteItem(m_hwn, fAllItems ? (BOOL)1 : (BOOL)0, iIndex);
		MISC.HandleAr(ar);
	}

	//
	// boolean state value:  0, 1, or indeterminate; however we just provide 0/1
	//
	internal bool ntvGetCheckState(int iItem) {
		if (m_fCheckBoxes) {
			PAL_ERROR ar;
			BOOL fChecked = (BOOL)0;
			ar = CTL.ListViewGetCheckState(m_hwn, iItem, ref fChecked);
			if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
				return (bool)Invoke(new MethodCallerHandler(MethodCaller.Call),
					new object[] {typeof(ListView), this, "ntvGetCheckState", BindingFlags.Instance | BindingFlags.NonPublic,
						 new object[] {iItem}
						});
			} else
				MISC.HandleAr(ar);
			return (fChecked == (BOOL)1);
		}
		// Without check boxes the control is not asked, and the result is always false.
		return false;	// when no checks are overwriting our m_fChecked is a waste; and is probably false always
						//	but just protect against weirdness
	}

	internal void ntvSetCheckState(int iItem, bool fChecked) {
		if (m_fCheckBoxes) { 
			// in V1 the control first updated the checked state and then posted the EH
			if (AppDomain.CompatVersion.Major < 2) {
				m_fIgnoreItemCheck = true;	// dont fire OnItemCheck() during this change
			}

			PAL_ERROR ar = CTL.ListViewSetCheckState(m_hwn, iItem, fChecked ? (BOOL)1 : (BOOL)0);
			if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
				Invoke(new MethodCallerHandler(MethodCaller.Call),
					new object[] {typeof(ListView), this, "ntvSetCheckState", BindingFlags.Instance | BindingFlags.NonPublic,
								 new object[] {iItem, fChecked}
								});
				if (AppDomain.CompatVersion.Major < 2) {
					m_fIgnoreItemCheck = false;
				}
			} else {
				if (AppDomain.CompatVersion.Major < 2) {
					m_fIgnoreItemCheck = false;
				}
				MISC.HandleAr(ar);
			}
		}
	}

	//
	// These items probably belong in a ColumnHeader class; along with ntvGetColumnCount
	//
	internal void ntvInsertColumn(int iColumn, AGL_LVCOLUMN lvcolumn, string sColumn) {
		PAL_ERROR ar;
		// We need to set the os width to the string width if we aren't getting it from anywhere above
		if (lvcolumn.m_cx < 0) {
			lvcolumn.m_cx = 0;
			if (sColumn != null) {
				ar = CTL.ListViewGetStringWidth(m_hwn, sColumn, sColumn.Length, ref lvcolumn.m_cx);
				MISC.HandleAr(ar);
			}
		}

		ar = CTL.ListViewInsertColumn(m_hwn, iColumn, ref lvcolumn, sColumn, sColumn != null ? sColumn.Length : 0);
		MISC.HandleAr(ar);
	}

	internal void ntvDeleteColumn(int iColumn) {
		PAL_ERROR ar = CTL.ListViewDeleteColumn(m_hwn, iColumn);
		MISC.HandleAr(ar);
	} 

	//
	//	Get Column Header Alignment.  We can implement any column header properties in C#
	// but the TextAlign column property is part of AGL_LVCOLUMN and in the mask; so it 
	// belongs here.
	//

	internal HorizontalAlignment ntvGetColumnHeaderAlignment(int iColumn) {
		PAL_ERROR ar;
		HorizontalAlignment hatext;
		AGL_LVCOLUMN lvcolumn;
		lvcolumn = new AGL_LVCOLUMN();
		lvcolumn.m_mask = AGL_LVCOLUMN_MASK.FMT;
		ar = CTL.ListViewGetColumn(m_hwn, iColumn, ref lvcolumn);
		MISC.HandleAr(ar);
		// Only the justification bits are kept. Any value other than RIGHT or CENTER reads as
		// Left.
		lvcolumn.m_fmt = (lvcolumn.m_fmt & AGL_LVCOLUMN_FMT.JUSTIFYMASK);

		switch (lvcolumn.m_fmt) {
			case AGL_LVCOLUMN_FMT.RIGHT:	
				hatext = HorizontalAlignment.Right;
				break;
			case AGL_LVCOLUMN_FMT.CENTER:
				hatext = HorizontalAlignment.Center;
				break;
			default:
			case AGL_LVCOLUMN_FMT.LEFT:
				hatext = HorizontalAlignment.Left;
				break;
		}
		return hatext;
	}

	internal int ntvGetColumnHeaderWidth(int iColumn) {
		PAL_ERROR ar;
		AGL_LVCOLUMN lvcolumn;
		lvcolumn = new AGL_LVCOLUMN();
		lvcolumn.m_mask = AGL_LVCOLUMN_MASK.WIDTH;
		ar = CTL.ListViewGetColumn(m_hwn, iColumn, ref lvcolumn);
		MISC.HandleAr(ar);
		return lvcolumn.m_cx;
	}

	internal void ntvSetColumn(AGL_LVCOLUMN lvcolumn, string sColumn) {
		PAL_ERROR ar;
		// The column to change comes from m_iSubItem in the record, not from a separate argument.
		ar = CTL.ListViewSetColumn(m_hwn, lvcolumn.m_iSubItem, ref lvcolumn);
		MISC.HandleAr(ar);
		// The control is redrawn after every column change.
		Invalidate();	// since for LargeIcons or SmallText we don't store column data
	}

	internal int ntvGetColumnCount() {
		PAL_ERROR ar;
		int nColumns = 0;
		ar = CTL.ListViewGetColumnCount(m_hwn, ref nColumns);
		MISC.HandleAr(ar);
		return nColumns;
	}

	// Pass control on to the HWND wrapper side

	internal void ntvSetStyleEx(AGL_LVSTYLE lvstyle) {
		// Every style call sends the whole style from the fields: view, header, activation,
		// redraw, full row and check boxes. Each setter must therefore assign its field before
		// calling here. The grbit passed in names which part changed.
		switch (this.m_view) {
		case System.Windows.Forms.View.LargeIcon:
			lvstyle.View = AGL_LVVIEW.LARGEICON;
			break;
		case System.Windows.Forms.View.SmallIcon:
			lvstyle.View = AGL_LVVIEW.SMALLICON;
			break;
		case System.Windows.Forms.View.List:
			lvstyle.View = AGL_LVVIEW.LIST;
			break;
		case System.Windows.Forms.View.Details:
			lvstyle.View = AGL_LVVIEW.DETAILS;
			break;
		}
		switch (m_headsty) {
		case ColumnHeaderStyle.Clickable:
			lvstyle.HeaderStyle = AGL_LVHEADERSTYLE.CLICKABLE;
			break;
		case ColumnHeaderStyle.Nonclickable:
			lvstyle.HeaderStyle = AGL_LVHEADERSTYLE.NONCLICKABLE;
			break;
		case ColumnHeaderStyle.None:
			lvstyle.HeaderStyle = AGL_LVHEADERSTYLE.NONE;
			break;
		}

		switch (this.Activation) {
			case ItemActivation.Standard:
				lvstyle.Activation = AGL_LVACTIVATION.STANDARD;
				break;
			case ItemActivation.OneClick:
				lvstyle.Activation = AGL_LVACTIVATION.ONECLICK;
				break;
			case ItemActivation.TwoClick:
				lvstyle.Activation = AGL_LVACTIVATION.TWOCLICK;
				break;
		}

		lvstyle.fEnableRedraw = (m_fEnableRedraw ? (BOOL)1 : (BOOL)0);
		lvstyle.fFullRowSelect = (m_fFullRowSelect ? (BOOL)1 : (BOOL)0);
		lvstyle.fCheckBoxes = (m_fCheckBoxes ? (BOOL)1 : (BOOL)0);
		PAL_ERROR ar = CTL.ListViewSetStyleEx(m_hwn, ref lvstyle);
		if (E_INVOKEREQUIRED == (int)ar && this.CoercionInvokeRequired) {
			Invoke(new MethodCallerHandler(MethodCaller.Call),
				new object[] {typeof(ListView), this, "ntvSetStyleEx", BindingFlags.Instance | BindingFlags.NonPublic,
							 new object[] {lvstyle}
							});
		} else
			MISC.HandleAr(ar);
	}
	//
	// pass control to ListView control to set the small/large image list
	//
	internal void ntvSetImageList(bool fSmallIcons) {
		PAL_ERROR ar;
		if (fSmallIcons) {
			// A null image list sends a zero handle, which detaches the list from the control.
			ar = CTL.ListViewSetImageList(m_hwn, 
						m_ilSmall == null ? (System.IntPtr)0 : m_ilSmall.m_himl, (BOOL)1);
		} else {
			ar = CTL.ListViewSetImageList(m_hwn, 
				    m_ilLarge == null ? (System.IntPtr)0 : m_ilLarge.m_himl, (BOOL)0);
		}
		MISC.HandleAr(ar);
	}

	internal void ntvSetItemColor(int iItem, bool fFore, Color color) {
		PAL_ERROR ar = CTL.ListViewSetItemColor(m_hwn, iItem, MISC.BoolFromF(fFore), ref color);
		MISC.HandleAr(ar);
	}

	internal void _UpdateColumns() {
		// Nothing is done until Items has been created. Only items that have sub-items are
		// re-sent.
		if (m_lvic != null) {
			int nItems = m_lvic.m_rllvi.Count;
			for (int iItem = 0; iItem < nItems; iItem++) {
				ListViewItem lvi = (ListViewItem)m_lvic.m_rllvi[iItem];
				ListViewItem.ListViewSubItemCollection lvsic;
				if ((lvsic = lvi.m_lvsic) != null) {
					lvsic.Actualize();
				}
			}
		}
	}
	internal void _AutoSizeAll() {
		// we don't have to handle Details view since that is the caller
		//	we don't support header columns for LargeIcon or SmallIcon
		if (m_chc == null || AppDomain.CompatVersion.Major <= 1) {
			return;
		}

		// re-size columns to their max content and control width
		for (int i=0, nMax = m_chc.m_rlch.Count; i < nMax; i++) {
			ColumnHeader ch = (ColumnHeader)m_chc.m_rlch[i];
			// A negative stored width is passed straight through as the autosize method.
			if (ch.m_iWidth < 0) {
				PAL_ERROR ar = CTL.ListViewAutosizeColumn(m_hwn, ch.m_iColumn, (AGL_LVCOLSIZEMETHOD)ch.m_iWidth);
				MISC.HandleAr(ar);
			}
		}
	}
    /* ***************************************************************
	 *	ListViewItemCollection 
	 *************************************************************** */
	
	//
	public class ListViewItemCollection : System.Collections.IList {

		////////////////////////////////////////////////////////////////
		// Variables
		////////////////////////////////////////////////////////////////
		internal ListView m_lv = null;

		// the actual item collection;  index equivalent to Windows-side listview item index
		internal System.Collections.ArrayList m_rllvi;

		internal ListViewItemCollection(ListView owner) {
			m_lv = owner;

			m_rllvi = new System.Collections.ArrayList();
	        // Now initialize the m_rllvi with true item data;
			int nItems = owner.ntvGetItemCount();
			for (int i = 0; i < nItems; i++) {
				// borrow
				m_rllvi.Add(new ListViewItem());
			}
		}

		////////////////////////////////////////////////////////////////
		// Properties
		////////////////////////////////////////////////////////////////
		public virtual ListViewItem this[int index] {
			get {
				return (ListViewItem)m_rllvi[index];
			}

			set {
				// An out-of-range index is ignored silently. Replacing is remove then insert, so
				// the new item must have no Parent.
				if (index < 0 || index >= m_lv.ntvGetItemCount()) {
					return;
				}

				this.RemoveAt(index);
				this.Insert(index, value);
			}
		}

		object System.Collections.IList.this[int index] {
			get {
				return this[index];
			}
			set {
				if (value is ListViewItem) {
					this[index] = (ListViewItem)value;
				}
				else  if (value != null) {
					this[index] = new ListViewItem(value.ToString());
				}
			}
		}

		public int Count {
			get {
				return m_rllvi.Count;
			}
		}

		bool System.Collections.ICollection.IsSynchronized {
			get {
				return false;
			}
		}

		object System.Collections.ICollection.SyncRoot {
			get {
				return this;
			}
		}

		////////////////////////////////////////////////////////////////
		// Methods
		////////////////////////////////////////////////////////////////
		public virtual ListViewItem Add(ListViewItem listViewItem) {
			Insert(m_rllvi.Count, listViewItem);
			return listViewItem;
		}

		int System.Collections.IList.Add(object value) {
			Add((ListViewItem)value);
			// Add always appends, so the new index is Count-1.
			return m_rllvi.Count - 1;
		}

		public virtual void Clear() {
			if (m_lv.CoercionInvokeRequired){
				m_lv.Invoke(new MethodCallerHandler(MethodCaller.Call),
                    new object[] {typeof(ListView.ListViewItemCollection), this, "Clear",
                                                  BindingFlags.Instance | BindingFlags.Public, null});
				return;
		    }

			// Parent is cleared first so the removed items can be inserted again.
			int iMax = this.m_rllvi.Count;
			if (iMax > 0) {
				for (int i = 0; i < iMax; i++) {
					((ListViewItem)m_rllvi[i]).Parent = null;
				}
				this.m_rllvi.Clear();
				// Minus one with the all-items flag deletes every native item.
				m_lv.ntvDeleteItem(true, -1);
				// This raises SelectedIndexChanged if a selection existed.
				m_lv.UpdateSelectedIndex(-1);
			} else {
				// The native delete runs even when the managed list is empty.
				m_lv.ntvDeleteItem(true, -1);
			}
		}

		public bool Contains(ListViewItem listViewItem) {
			return m_rllvi.Contains(listViewItem);
		}

		bool System.Collections.IList.Contains(object value) {
			return this.Contains((ListViewItem)value);
		}

		public int IndexOf(ListViewItem listViewItem) {
			return m_rllvi.IndexOf(listViewItem);
		}

		int System.Collections.IList.IndexOf(object value) {
			return this.IndexOf((ListViewItem)value);
		}

		public ListViewItem Insert(int index, ListViewItem listViewItem) {
			// An item may belong to one list only, and null is rejected. The item's Parent is set
			// only after the native insert succeeds.
			if (listViewItem == null || listViewItem.Parent != null) {
				throw new ArgumentException();
			}

			// insert the item
			m_rllvi.Insert(index, listViewItem);
			// The index is set before the native record is built from the item.
			listViewItem.m_iItem = index;
			m_lv.ntvInsertItem(new AGL_LVITEM(listViewItem), listViewItem.Text);
			listViewItem.Parent = m_lv;

			// we managed to create the item and set it.  Now we do some set ups which 
			// will be performed by the control on HandleCreate() if the objects are 
			// created
			if (listViewItem.m_fChecked) {			
				m_lv.ntvSetCheckState(listViewItem.m_iItem, listViewItem.m_fChecked);
			}
			if (listViewItem.m_clrFore != Color.Empty) {
				m_lv.ntvSetItemColor(listViewItem.m_iItem, true, listViewItem.m_clrFore);
			}
			if (listViewItem.m_clrBack != Color.Empty) {
				m_lv.ntvSetItemColor(listViewItem.m_iItem, false, listViewItem.m_clrBack);
			}
			if (listViewItem.m_lvsic != null) {
				listViewItem.m_lvsic.Actualize();
			}

			// now that we have inserted, increment other's indices
			int nItems = m_rllvi.Count;
			// Later items shift up by one. Inserting at 1 into A, B, C makes B index 2 and C index
			// 3.
			for (int iItem = index + 1; iItem < nItems; iItem++) {
				ListViewItem lvi = (ListViewItem)m_rllvi[iItem];
				lvi.m_iItem = iItem;
			}

			return listViewItem;
		}

		void System.Collections.IList.Insert(int index, object value) {
			Insert(index, (ListViewItem)value);
		}

		public virtual void Remove(ListViewItem listViewItem) {
			int index = m_rllvi.IndexOf(listViewItem);
			
			// Since the ArrayList is a collection of ListViewItem objects equating to 
			// the Listview's actual items the index is always valid here.  Only contained
			// items can be removed.
			if (index != -1) {
				RemoveAt(index);
			}
		}

		void System.Collections.IList.Remove(object value) {
			Remove((ListViewItem)value);
		}

		public virtual void RemoveAt(int index) {
			if (m_lv.CoercionInvokeRequired){
				m_lv.Invoke(new MethodCallerHandler(MethodCaller.Call),
                    new object[] {typeof(ListView.ListViewItemCollection), this, "RemoveAt",
                                                  BindingFlags.Instance | BindingFlags.Public,
                                                  new object[] {index}});
				return;
		    }
            // A bad index throws from the ArrayList before anything is changed.
            ListViewItem lvi = (ListViewItem)m_rllvi[index];

			m_rllvi.RemoveAt(index);
			lvi.Parent = null;
			m_lv.ntvDeleteItem(false, index);

			// now that we have deleted, decrement other indices
			int nItems = m_rllvi.Count;
			// Items after the removed one shift down, so their stored index is rewritten from
			// index onward.
			for (int iItem = index; iItem < nItems; iItem++) {
				ListViewItem lviTemp = (ListViewItem)m_rllvi[iItem];
				lviTemp.m_iItem = iItem;
			}
		}

		public void CopyTo(Array array, int index) {
			m_rllvi.CopyTo(array, index);
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return m_rllvi.GetEnumerator();
		}

		bool System.Collections.IList.IsFixedSize {
			get {
				return false;
			}
		}

		public bool IsReadOnly {
			get {
				return false;
			}
		}
	}		// ListViewItemCollection

	/// <summary>
	/// ColumnHeaderCollection.
	///
	/// We currently dont have a clear and simple way of setting and getting from the server 
	/// ListView all the Column header properties until now just width.  So I haven't added
	/// the get/set item[] from the ListView to get/set these values yet.
	/// 
	/// </summary>
	public class ColumnHeaderCollection : System.Collections.IList {
		//////////////////////////////////////////////////////////////////////////
		// Data
		//////////////////////////////////////////////////////////////////////////
		internal ListView m_lv = null;

		// the actual item collection;  index equivalent to Windows-side listview item index
		// manages the array size.  List items are never copied around during management of
		// the array list, instead we increase and decrease the size to accomodate.
		internal System.Collections.ArrayList m_rlch;

		////////////////////////////////////////////////////////////////
		// Constructor
		////////////////////////////////////////////////////////////////
		internal ColumnHeaderCollection(ListView owner) {
			m_lv = owner;

			m_rlch = new System.Collections.ArrayList();
        	
			// Columns already in the control get placeholder headers, so managed index i matches
			// native column i.
			int nItems = owner.ntvGetColumnCount();
			for (int i = 0; i < nItems; i++) {
				// borrow
				m_rlch.Add(new ColumnHeader());
			}
		}

		////////////////////////////////////////////////////////////////
		// Properties
		////////////////////////////////////////////////////////////////
		public virtual ColumnHeader this[int index] {
			get {
				return (ColumnHeader)m_rlch[index];
			}
		}

		object System.Collections.IList.this[int index] {
			get {
				return this[index];
			}
			set {
				throw new NotSupportedException();
			}
		}

		public int Count {
			get {
				return m_rlch.Count;
			}
		}

		bool System.Collections.ICollection.IsSynchronized {
			get {
				return false;
			}
		}

		object System.Collections.ICollection.SyncRoot {
			get {
				return this;
			}
		}

		////////////////////////////////////////////////////////////////
		// Methods
		////////////////////////////////////////////////////////////////
		public virtual int Add(ColumnHeader value) {
			// Add always appends, so the returned index is Count-1.
			Insert(m_rlch.Count, value);
			return m_rlch.Count - 1;
		}

		public virtual ColumnHeader Add(string text, int width, HorizontalAlignment textAlign) {
			ColumnHeader value = new ColumnHeader();
			value.Text = text;
			value.Width = width;
			value.TextAlign = textAlign;
			Add(value);
			return value;
		}

		int System.Collections.IList.Add(object value) {
			return Add((ColumnHeader)value);
		}

		public virtual void Clear() {
			// By definition the column headers must exist even if the values are changed.  Hence we
			//	will not clear them like we do with ListViewItems since we don't destroy that 
			//	object on the server like we do with items.  We will simply call RemoveAt to remove
			//  the objects in the NT
			int nCurCount = m_rlch.Count;
			// Removing from the last column down means each RemoveAt has nothing after it to
			// renumber. With 3 columns the order is 2, 1, 0.
			for (int i = nCurCount - 1; i >= 0; i--) {
				RemoveAt(i);
			}
		}

		public bool Contains(ColumnHeader ch) {
			return m_rlch.Contains(ch);
		}

		bool System.Collections.IList.Contains(object value) {
			return this.Contains((ColumnHeader)value);
		}

		public int IndexOf(ColumnHeader ch) {
			return m_rlch.IndexOf(ch);
		}

		int System.Collections.IList.IndexOf(object value) {
			return this.IndexOf((ColumnHeader)value);
		}

		public void Insert(int index, ColumnHeader ch) {
			if (ch == null || ch.Parent != null) {
				throw new ArgumentException();
			}

			// insert the item
			m_rlch.Insert(index, ch);
			// The column index is set before the native record is built from the header.
			ch.m_iColumn = index;
	
			// 	set column data for this column
			m_lv.ntvInsertColumn(index, new AGL_LVCOLUMN(ch), ch.Text);
			//
			ch.Parent = m_lv;

			// now that we have inserted, increment other's indices
			int nItems = m_rlch.Count;
			for (int iCol = index + 1; iCol < nItems; iCol++) {
				ColumnHeader chTemp = (ColumnHeader)m_rlch[iCol];
				chTemp.m_iColumn = iCol;
			}

			// Sub-item column positions have shifted, so every item's sub-items are sent again.
			if (m_lv != null) {
				m_lv._UpdateColumns();
			}
		}

		void System.Collections.IList.Insert(int index, object value) {
			Insert(index, (ColumnHeader)value);
		}

		public virtual void Remove(ColumnHeader ch) {
			int index = m_rlch.IndexOf(ch);
			
			// Since the ArrayList is a collection of ColumnHeader objects equating to 
			// the Listview's actual items the index is always valid here.  Only contained
			// items can be removed.
			if (index != -1) {
				RemoveAt(index);
			}
		}

		void System.Collections.IList.Remove(object value) {
			Remove((ColumnHeader)value);
		}

		public virtual void RemoveAt(int index) {
			ColumnHeader ch = (ColumnHeader)m_rlch[index];

			m_rlch.RemoveAt(index);
			ch.Parent = null;
			m_lv.ntvDeleteColumn(index);

			// now that we have deleted, decrement other indices
			int nItems = m_rlch.Count;
			for (int iCol = index; iCol < nItems; iCol++) {
				ColumnHeader chTemp = (ColumnHeader)m_rlch[iCol];
				chTemp.m_iColumn = iCol;
			}
			// Sub-items are re-sent after a column is removed, for the same reason as after an
			// insert.
			m_lv._UpdateColumns();
		}

		void System.Collections.ICollection.CopyTo(Array array, int index) {
			m_rlch.CopyTo(array, index);
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return m_rlch.GetEnumerator();
		}

		bool System.Collections.IList.IsFixedSize {
			get {
				return false;
			}
		}

		public bool IsReadOnly {
			get {
				return false;
			}
		}
	}		// class ColumnHeaderCollection
	
    /// <summary>
	///    <para>Provides information about the selected indexes in a list view.</para>
	/// </summary>
	public class SelectedIndexCollection : IList {
	
		private ListView owner;
		private int[] m_Indices;
		private bool   m_fDirty;

		//************************************************************
		//	ctor, etc.
		//************************************************************
		/// <summary>
		///    <para>Initializes a new instance of the <see cref='System.Windows.Forms.ListView.SelectedIndexCollection'/> class.</para>
		/// </summary>
		public SelectedIndexCollection(ListView owner) {
	        this.owner = owner;
			m_Indices = null;
			m_fDirty = true;
		}

		/// <summary>
		///		 Gets the number of elements in a collection.
		/// </summary>
		public int Count {
			get {
				return IndicesArray.Length;
			}
		}
		
		/// <summary>
		///		 Gets an element in the collection.
		/// </summary>
		public int this[int index] {
			get { 
				if (index < 0 || index >= IndicesArray.Length)
					throw new ArgumentOutOfRangeException("index");
				return IndicesArray[index];
			}
		}

		object IList.this[int index] {
			get {
				return this[index];
			}
			set {
				throw new NotSupportedException();
			}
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

		/// <summary>
		/// The collection only mirrors the control's selection, so every IList mutator throws.
		/// </summary>
		bool IList.IsFixedSize {
			get {
				return true;
			}
		}
		
		public bool IsReadOnly {
			get {
				return true;
			}
		}

		/// <summary>
		///    Indicates whether a particular side is contained in this collection.
		/// </summary> 
		///
		
		public bool Contains(int selectedIndex) {
	        // An out-of-range index throws from the item list instead of returning false.
	        if (owner.Items[selectedIndex].Selected) {
	            return true;
	        }

			return false;
		}		// Contains()

		bool IList.Contains(object selectedIndex) {
			if (selectedIndex is int) {
				return Contains((int) selectedIndex);
			}
			else {
				return false;
			}
		}		// IList.Contains()

		public int IndexOf(int selectedIndex) {
			int[] indices = IndicesArray;
			for (int i = 0; i < indices.Length; i++)
				if (indices[i] == selectedIndex)
					return i;
					
			return -1;
		}		// IndexOf()

		int IList.IndexOf(object selectedIndex) {
			if (selectedIndex is int) {
				return IndexOf((int) selectedIndex);
			}
			else {
				return -1;
			}

		}	// IList.IndexOf()


		int IList.Add(object value) {
			throw new NotSupportedException();
		}

		void IList.Clear() {
			throw new NotSupportedException();
		}

		void IList.Insert(int index, object value) {
			throw new NotSupportedException();
		}

		void IList.Remove(object value) {
			throw new NotSupportedException();
		}
			
		void IList.RemoveAt(int index) {
			throw new NotSupportedException();
		}

		public void CopyTo(Array dest, int index) {
			// An empty selection copies nothing, so dest and index are not checked.
			if (Count > 0)
				Array.Copy((Array)IndicesArray, 0, dest, index, Count); 
		}

		public IEnumerator GetEnumerator() {
			int[] indices = IndicesArray;
			if (indices != null) {
				return (IEnumerator) indices.GetEnumerator();
			}
			else {
				return (IEnumerator) new int[0].GetEnumerator();
			}
		}

		private int[] IndicesArray {
			get {
				// The selection is fetched again while the cache is null or dirty. Otherwise the
				// array from the last Update is reused.
				if (m_Indices == null || m_fDirty) {
					m_Indices = owner.ntvGetSelectedIndicies();
					m_fDirty = false;
				}
				return m_Indices;
			}
			set {
				m_Indices = value;
				m_fDirty = false;
			}
		}

		//
		//	Pessimistic Recalc implementation; to be called on certain events known to 
		// change the selected item.  But the app can change the selection without an event
		// and we want the object to always be accurate
		//
        //	Returns true if the internal collection for the object has changed; same semantics
		// as m_fDirty
		//

		internal bool Update() {
			int[] rgNew;
			bool fChanged;
			rgNew = owner.ntvGetSelectedIndicies();
			// m_fDirty starts true, so the first Update reports a change even when nothing is
			// selected.
			fChanged = m_fDirty;
			if (m_Indices != null && rgNew != null) {
				fChanged = true;
				// Arrays are compared in order, element by element. The arrays [1,3] and [1,3] are
				// unchanged, while [1,3] and [3,1] count as a change.
				if (m_Indices.Length == rgNew.Length) {
					// compare them
					bool fSame = true;
					if (m_Indices.Length > 0) {
						for (int i = 0; fSame && i < m_Indices.Length; i++) {
							fSame = (m_Indices[i] == rgNew[i]);
						}
					}
					fChanged = !fSame;
				}
			}
			if (fChanged) {
				// The cache is replaced only on a change, and storing it clears the dirty flag.
				IndicesArray = rgNew;
			}
			return fChanged;
		}
	}
}

}
