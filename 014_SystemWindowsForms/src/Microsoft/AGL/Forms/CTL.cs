/*
 * Declares the P/Invoke bindings from managed code into the native AGL library, grouped by
 * control: buttons and check boxes, labels, text boxes, list and combo boxes, scroll, progress and
 * track bars, up-down, splitter, tabs, tool bar, date picker, month calendar, tree view, list view
 * and web browser. Every call takes the control's native window handle first, except
 * TreeNodeRemove through TreeNodeEnsureVisible, which take a node handle that TreeNodeInsert hands
 * out. Each call returns a PAL_ERROR code instead of throwing, so a failure shows only in that
 * value. Most settings travel as a whole info struct passed by ref in a get/set pair.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// Calls of the single controls. Text travels as UTF-16 with its length; a getter given a null
    /// buffer reports the length it needs in cch.
    /// </summary>
    internal static class CTL
    {
        /// <summary>
        /// Get and set one int value. The getter uses out, so the caller need not assign nValue
        /// before the call.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@65", CharSet = CharSet.Unicode)] public static extern PAL_ERROR BaseButtonGetValue(IntPtr hwnThis, out int nValue);
        [DllImport("AGL", EntryPoint = "@66", CharSet = CharSet.Unicode)] public static extern PAL_ERROR BaseButtonSetValue(IntPtr hwnThis, int nValue);
        /// <summary>
        /// The style crosses as the AGL_CHECKSTYLE enum's underlying integer, read through out and
        /// written by value in the setter below.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@67", CharSet = CharSet.Unicode)] public static extern PAL_ERROR CheckBoxGetStyle(IntPtr hwnThis, out AGL_CHECKSTYLE dwStyle);
        [DllImport("AGL", EntryPoint = "@68", CharSet = CharSet.Unicode)] public static extern PAL_ERROR CheckBoxSetStyle(IntPtr hwnThis, AGL_CHECKSTYLE dwStyle);
        /// <summary>
        /// Alignment reuses System.Drawing.ContentAlignment, marshaled as its integer value, so no
        /// separate native enum is declared for it here.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@69", CharSet = CharSet.Unicode)] public static extern PAL_ERROR LabelGetStyle(IntPtr hwnThis, out System.Drawing.ContentAlignment hv);
        [DllImport("AGL", EntryPoint = "@70", CharSet = CharSet.Unicode)] public static extern PAL_ERROR LabelSetStyle(IntPtr hwnThis, System.Drawing.ContentAlignment hv);
        /// <summary>
        /// The info struct is passed by ref. Whatever the caller puts in it before the call reaches
        /// the native side, and the answer is written back into the same variable.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@71", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TextBoxGetInfo(IntPtr hwnThis, ref AGL_TEXTINFO tinfo);
        [DllImport("AGL", EntryPoint = "@72", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TextBoxSetInfo(IntPtr hwnThis, ref AGL_TEXTINFO tinfo);
        /// <summary>
        /// These two take only the handle, and nothing comes back except the status.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@73", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TextBoxScrollToCaret(IntPtr hwnThis);
        [DllImport("AGL", EntryPoint = "@74", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TextBoxUndo(IntPtr hwnThis);
        /// <summary>
        /// The count comes back through out; read it before looping over entries with the
        /// index-based calls below.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@75", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxGetCount(IntPtr hwnThis, out int cEntry);
        /// <summary>
        /// Text goes in as a string plus cch, the count of UTF-16 characters to take from it. For
        /// "milk" that is 4, which is what string.Length gives.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@76", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxInsertEntry(IntPtr hwnThis, int iEntry, string rgwch, int cch);
        /// <summary>
        /// Takes the same index, text and count arguments as ListBoxInsertEntry.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@77", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxSetEntry(IntPtr hwnThis, int iEntry, string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@78", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxDeleteEntry(IntPtr hwnThis, int iEntry);
        /// <summary>
        /// Selection and top index are plain ints, read through out and written by value.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@79", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxGetSelIndex(IntPtr hwnThis, out int iSel);
        [DllImport("AGL", EntryPoint = "@80", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxSetSelIndex(IntPtr hwnThis, int iSel);
        [DllImport("AGL", EntryPoint = "@81", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxGetTopIndex(IntPtr hwnThis, out int iTop);
        [DllImport("AGL", EntryPoint = "@82", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListBoxSetTopIndex(IntPtr hwnThis, int iTop);
        /// <summary>
        /// The combo box calls repeat the list box count, entry and selection calls without the
        /// top-index pair. They add a style pair taking AGL_COMBOBOXSTYLE.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@83", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxGetCount(IntPtr hwnThis, out int cEntry);
        [DllImport("AGL", EntryPoint = "@84", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxInsertEntry(IntPtr hwnThis, int iEntry, string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@85", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxSetEntry(IntPtr hwnThis, int iEntry, string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@86", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxDeleteEntry(IntPtr hwnThis, int iEntry);
        [DllImport("AGL", EntryPoint = "@87", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxGetSelIndex(IntPtr hwnThis, out int iSel);
        [DllImport("AGL", EntryPoint = "@88", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxSetSelIndex(IntPtr hwnThis, int iSel);
        [DllImport("AGL", EntryPoint = "@89", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxGetStyle(IntPtr hwnThis, out AGL_COMBOBOXSTYLE cbs);
        [DllImport("AGL", EntryPoint = "@90", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ComboBoxSetStyle(IntPtr hwnThis, AGL_COMBOBOXSTYLE cbs);
        /// <summary>
        /// Scroll, progress and track bars and the up-down control each exchange one info struct by
        /// ref, in a get/set pair.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@91", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ScrollBarGetInfo(IntPtr hwnThis, ref AGL_SCROLLINFO scrollinfo);
        [DllImport("AGL", EntryPoint = "@92", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ScrollBarSetInfo(IntPtr hwnThis, ref AGL_SCROLLINFO scrollinfo);
        [DllImport("AGL", EntryPoint = "@93", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ProgressBarGetInfo(IntPtr hwnThis, ref AGL_PROGRESSINFO progressinfo);
        [DllImport("AGL", EntryPoint = "@94", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ProgressBarSetInfo(IntPtr hwnThis, ref AGL_PROGRESSINFO progressinfo);
        [DllImport("AGL", EntryPoint = "@95", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TrackBarGetInfo(IntPtr hwnThis, ref AGL_TRACKBARINFO tbinfo);
        [DllImport("AGL", EntryPoint = "@96", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TrackBarSetInfo(IntPtr hwnThis, ref AGL_TRACKBARINFO tbinfo);
        [DllImport("AGL", EntryPoint = "@97", CharSet = CharSet.Unicode)] public static extern PAL_ERROR UpDownGetInfo(IntPtr hwnThis, ref AGL_UPDOWNINFO updowninfo);
        [DllImport("AGL", EntryPoint = "@98", CharSet = CharSet.Unicode)] public static extern PAL_ERROR UpDownSetInfo(IntPtr hwnThis, ref AGL_UPDOWNINFO updowninfo);
        /// <summary>
        /// One entry point serves the splitter. splconfig names the setting, and nValue, being ref,
        /// carries a value in and can bring one back.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@99", CharSet = CharSet.Unicode)] public static extern PAL_ERROR SplitterConfig(IntPtr hwnThis, AGL_SPLCONFIG splconfig, ref int nValue);
        /// <summary>
        /// Insert and delete take only the tab index. The tab's page and caption are set through
        /// the separate calls below.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@100", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabInsert(IntPtr hwnThis, int iTab);
        [DllImport("AGL", EntryPoint = "@101", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabDelete(IntPtr hwnThis, int iTab);
        [DllImport("AGL", EntryPoint = "@102", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabGetCount(IntPtr hwnThis, out int cTab);
        /// <summary>
        /// The page comes back as a GCHandle, whose Target gives the managed page object.
        /// TabSetPage, by contrast, takes the page's native window handle.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@103", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabGetPage(IntPtr hwnThis, int iTab, out GCHandle gchPage);
        [DllImport("AGL", EntryPoint = "@104", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabSetPage(IntPtr hwnThis, int iTab, IntPtr hwnPage);
        /// <summary>
        /// The caption is read into a caller-supplied char[] whose size goes in through cch.
        /// Because cch is ref, it can come back changed.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@105", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabGetCaption(IntPtr hwnThis, int iTab, char[] rgwch, ref int cch);
        [DllImport("AGL", EntryPoint = "@106", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabSetCaption(IntPtr hwnThis, int iTab, string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@107", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabGetSelIndex(IntPtr hwnThis, out int iTab);
        [DllImport("AGL", EntryPoint = "@108", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TabSetSelIndex(IntPtr hwnThis, int iTab);
        /// <summary>
        /// Buttons are inserted and deleted by index. The rest of a button goes through the
        /// AGL_TOOLBARBUTTONINFO get/set pair, except its tool tip, which has its own setter.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@109", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ToolBarInsertButton(IntPtr hwnThis, int iButton);
        [DllImport("AGL", EntryPoint = "@110", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ToolBarDeleteButton(IntPtr hwnThis, int iButton);
        [DllImport("AGL", EntryPoint = "@111", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ToolBarGetButtonInfo(IntPtr hwnThis, int iButton, ref AGL_TOOLBARBUTTONINFO tbrbinfo);
        [DllImport("AGL", EntryPoint = "@112", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ToolBarSetButtonInfo(IntPtr hwnThis, int iButton, ref AGL_TOOLBARBUTTONINFO tbrbinfo);
        [DllImport("AGL", EntryPoint = "@113", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ToolBarSetButtonToolTip(IntPtr hwnThis, int iButton, string rgwch, int cch);
        /// <summary>
        /// himl is a native image-list handle passed as an IntPtr, not a managed object.
        /// ListViewSetImageList takes the same kind of handle.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@114", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ToolBarSetImageList(IntPtr hwnThis, IntPtr himl);
        /// <summary>
        /// Unlike the other text getters, the custom-format buffer has no length argument beside
        /// it, so this signature does not say how much may be written.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@115", CharSet = CharSet.Unicode)] public static extern PAL_ERROR DateTimePickerGetInfo(IntPtr hwnThis, ref AGL_DTPINFO dtpinfo, char[] rgwchCustomFormat);
        /// <summary>
        /// The custom format goes as a string with no count, so it is marshaled as a
        /// null-terminated UTF-16 string.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@116", CharSet = CharSet.Unicode)] public static extern PAL_ERROR DateTimePickerSetInfo(IntPtr hwnThis, ref AGL_DTPINFO dtpinfo, string strCustomFormat);
        /// <summary>
        /// Besides the struct, both calendar calls pass a long array. Its length is not passed, so
        /// the caller chooses its size.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@117", CharSet = CharSet.Unicode)] public static extern PAL_ERROR MonthCalendarGetInfo(IntPtr hwnThis, ref AGL_MCINFO mcinfo, long[] rgft);
        [DllImport("AGL", EntryPoint = "@126", CharSet = CharSet.Unicode)] public static extern PAL_ERROR MonthCalendarSetInfo(IntPtr hwnThis, ref AGL_MCINFO mcinfo, long[] rgft);
        /// <summary>
        /// Tree-wide settings go through one AGL_TREEVIEWINFO struct by ref.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@127", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeViewGet(IntPtr hwnThis, ref AGL_TREEVIEWINFO tvinfo);
        [DllImport("AGL", EntryPoint = "@128", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeViewSet(IntPtr hwnThis, ref AGL_TREEVIEWINFO tvinfo);
        /// <summary>
        /// Places the new node by htviParent and htviPrev and sends its text with a count and both
        /// colors by ref. It returns the node's handle in htviNew, and that handle, not the tree's
        /// window handle, is what the node calls below take.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@129", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeInsert(IntPtr hwnThis, IntPtr htviParent, IntPtr htviPrev, ref AGL_TREENODEINFO tninfo, string rgwch, int cch, ref System.Drawing.Color clrFore, ref System.Drawing.Color clrBack, out IntPtr htviNew);
        [DllImport("AGL", EntryPoint = "@130", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeRemove(IntPtr htvi);
        [DllImport("AGL", EntryPoint = "@131", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeGet(IntPtr htvi, ref AGL_TREENODEINFO tninfo);
        [DllImport("AGL", EntryPoint = "@132", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeSet(IntPtr htvi, ref AGL_TREENODEINFO tninfo);
        [DllImport("AGL", EntryPoint = "@133", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeSetText(IntPtr htvi, string rgwch, int cch);
        /// <summary>
        /// Maps the node handle used by these calls to a second handle, returned in htreeitem.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@134", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeGetHandle(IntPtr htvi, out IntPtr htreeitem);
        [DllImport("AGL", EntryPoint = "@135", CharSet = CharSet.Unicode)] public static extern PAL_ERROR TreeNodeEnsureVisible(IntPtr htvi);
        [DllImport("AGL", EntryPoint = "@136", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewInsertItem(IntPtr hwnThis, ref AGL_LVITEM lvi, string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@137", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewDeleteItem(IntPtr hwnThis, BOOL fAllItems, int iItem);
        [DllImport("AGL", EntryPoint = "@138", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetItem(IntPtr hwnThis, ref AGL_LVITEM lvi);
        [DllImport("AGL", EntryPoint = "@139", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetItem(IntPtr hwnThis, ref AGL_LVITEM lvi);
        /// <summary>
        /// The count arrives through ref rather than out, so C# makes the caller assign cItem
        /// before the call. ListViewGetColumnCount works the same way.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@140", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetItemCount(IntPtr hwnThis, ref int cItem);
        /// <summary>
        /// fItem, iItem and iSubItem together pick the text, which is read into rgwch with the size
        /// in the ref cch.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@141", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetText(IntPtr hwnThis, BOOL fItem, int iItem, int iSubItem, char[] rgwch, ref int cch);
        [DllImport("AGL", EntryPoint = "@142", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetText(IntPtr hwnThis, BOOL fItem, int iItem, int iSubItem, string rgwch, int cch);
        /// <summary>
        /// fChecked is ref, so it must hold a value before the call, as with the count getters.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@143", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetCheckState(IntPtr hwnThis, int iItem, ref BOOL fChecked);
        [DllImport("AGL", EntryPoint = "@144", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetCheckState(IntPtr hwnThis, int iItem, BOOL fChecked);
        [DllImport("AGL", EntryPoint = "@145", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetItemColor(IntPtr hwnThis, int iItem, BOOL fFore, ref System.Drawing.Color clr);
        /// <summary>
        /// The selection is read in two steps: first the count, then an int array of that size
        /// passed with ciItem. With 3 selected items, that is int[3] and ciItem = 3.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@146", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetSelectedCount(IntPtr hwnThis, out int cSelected);
        [DllImport("AGL", EntryPoint = "@147", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetSelectedIndicies(IntPtr hwnThis, int[] rgiItem, int ciItem);
        [DllImport("AGL", EntryPoint = "@148", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetFocusedItemIndex(IntPtr hwnThis, out int iItem);
        [DllImport("AGL", EntryPoint = "@149", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewEnsureVisible(IntPtr hwnThis, int iItem);
        /// <summary>
        /// Inserts a column at iColumn from the struct, plus a text and its count.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@150", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewInsertColumn(IntPtr hwnThis, int iColumn, ref AGL_LVCOLUMN lvcolumn, string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@151", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewDeleteColumn(IntPtr hwnThis, int iColumn);
        [DllImport("AGL", EntryPoint = "@152", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetColumn(IntPtr hwnThis, int iColumn, ref AGL_LVCOLUMN lvcolumn);
        [DllImport("AGL", EntryPoint = "@153", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetColumn(IntPtr hwnThis, int iColumn, ref AGL_LVCOLUMN lvcolumn);
        [DllImport("AGL", EntryPoint = "@154", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetColumnCount(IntPtr hwnThis, ref int cColumn);
        /// <summary>
        /// The column is sized by the chosen AGL_LVCOLSIZEMETHOD rather than by a width the caller
        /// gives.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@155", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewAutosizeColumn(IntPtr hwnThis, int iColumn, AGL_LVCOLSIZEMETHOD lvcsm);
        /// <summary>
        /// Gets a width for rgwch from this list view and returns it in cx, which is ref and so
        /// must be assigned before the call.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@156", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewGetStringWidth(IntPtr hwnThis, string rgwch, int cch, ref int cx);
        [DllImport("AGL", EntryPoint = "@157", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetStyleEx(IntPtr hwnThis, ref AGL_LVSTYLE lvstyle);
        [DllImport("AGL", EntryPoint = "@158", CharSet = CharSet.Unicode)] public static extern PAL_ERROR ListViewSetImageList(IntPtr hwnThis, IntPtr himl, BOOL fSmall);
        /// <summary>
        /// Web browser state goes through AGL_WEBBROWSERINFO by ref, while the URL and text have
        /// their own string calls.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@159", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserGetInfo(IntPtr hwnThis, ref AGL_WEBBROWSERINFO wbi);
        [DllImport("AGL", EntryPoint = "@160", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserSetInfo(IntPtr hwnThis, ref AGL_WEBBROWSERINFO wbi);
        [DllImport("AGL", EntryPoint = "@161", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserGetUrl(IntPtr hwnThis, char[] rgwch, ref int cch);
        /// <summary>
        /// Both the URL and the frame string are sent, each with its own count.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@162", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserSetUrl(IntPtr hwnThis, string rgwchUrl, int cchUrl, string rgwchFrame, int cchFrame);
        [DllImport("AGL", EntryPoint = "@163", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserSetText(IntPtr hwnThis, string rgwch, int cch);
        /// <summary>
        /// These two read the event's URL and frame text with the same char[] and ref cch pattern
        /// as WebBrowserGetUrl.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@164", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserGetEventUrl(IntPtr hwnThis, char[] rgwch, ref int cch);
        [DllImport("AGL", EntryPoint = "@165", CharSet = CharSet.Unicode)] public static extern PAL_ERROR WebBrowserGetEventFrame(IntPtr hwnThis, char[] rgwch, ref int cch);
    }
}
