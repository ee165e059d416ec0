/*
 * Binds the native window layer: the WNT kinds a window can be created as, the WM message codes
 * delivered to it, the WnProc callback that receives them, and the WL calls that create, lay out,
 * paint, focus, scroll and destroy windows. WL.Create ties a native window to a managed object by
 * taking both a WnProc and a GCHandle. The getters for parent, ancestor, owner, focus and related
 * windows return GCHandles rather than window handles, so callers reach the managed control
 * through Target. Calls that act on a window take its IntPtr handle and report success or failure
 * as a returned PAL_ERROR.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// Passed as the first argument of WL.Create to choose which kind of native window to build;
    /// the enum marshals as its underlying number, so existing values must not change.
    /// </summary>
    internal enum WNT
    {
        WNT_FORM            = 0,
        WNT_BASE            = 1,
        WNT_BUTTON          = 2,
        WNT_LISTBOX         = 3,
        WNT_HSCROLLBAR      = 4,
        WNT_VSCROLLBAR      = 5,
        WNT_COMBOBOX        = 6,
        WNT_CHECKBOX        = 7,
        WNT_RADIOBUTTON     = 8,
        WNT_TEXTBOX         = 9,
        WNT_LABEL           = 10,
        WNT_PROGRESSBAR     = 11,
        WNT_PANEL           = 12,
        WNT_PICTUREBOX      = 13,
        WNT_TAB             = 14,
        WNT_TABPAGE         = 15,
        WNT_NUMERICUPDOWN   = 16,
        WNT_DOMAINUPDOWN    = 17,
        WNT_TRACKBAR        = 18,
        WNT_STATUSBAR       = 19,
        WNT_TOOLBAR         = 20,
        WNT_LISTVIEW        = 21,
        WNT_TREEVIEW        = 22,
        WNT_DATETIMEPICKER  = 23,
        WNT_MONTHCALENDAR   = 24,
        WNT_SPLITTER        = 25,
        WNT_LINKLABEL       = 26,
        WNT_DOCLIST         = 27,
        WNT_USERCONTROL     = 28,
        WNT_WEBBROWSER      = 29,
    }

    /// <summary>
    /// Codes passed as the first argument of WnProc. Those up to 0x3FF are general window messages,
    /// and those from 0x8000 up are control notifications grouped by range: 0x8000 to 0x8034 for
    /// single controls, 0x8040 for validation, 0x8100 for the list view, 0x8200 for the tree view,
    /// 0x8300 for notifications, 0x9000 for pending tasks, and 0x9100 for double clicks and handle
    /// creation and destruction.
    /// </summary>
    internal enum WM : uint
    {
        WM_NULL             = 0x00000000,
        WM_CREATE           = 0x00000001,
        WM_PAINT            = 0x0000000f,
        WM_PAINTBACKGROUND  = 0x00000014,

        WM_LMOUSEDOWN       = 0x00000201,
        WM_RMOUSEDOWN       = 0x00000204,
        WM_LMOUSEUP         = 0x00000202,
        WM_RMOUSEUP         = 0x00000205,
        WM_MOUSEMOVE        = 0x00000200,
        WM_CLOSE            = 0x00000010,
        WM_DESTROY          = 0x00000002,
        WM_SIZE             = 0x00000005,
        WM_ENABLE           = 0x0000000A,
        WM_KEYDOWN          = 0x00000100,
        WM_KEYUP            = 0x00000101,
        WM_KEYCHAR          = 0x00000102,
        WM_FOCUS            = 0x00000007,
        WM_ACTIVATE         = 0x00000006,
        WM_HELP             = 0x00000053,
        WM_TIMER            = 0x00000113,

        WM_HIBERNATE        = 0x000003FF,

        /// <summary>
        /// Notifications from 0x8000 to 0x8010 run in sequence, while the combo box sits at 0x8020
        /// and the web browser at 0x8030 to 0x8034, so a switch has to match exact values rather
        /// than assume a contiguous block.
        /// </summary>
        WM_BUTTON_NOTIFYCLICKED                     = 0x00008000,
        WM_SCROLLBAR_NOTIFYVALUECHANGED             = 0x00008001,
        WM_LIST_NOTIFYSELCHANGED                    = 0x00008002,
        WM_UPDOWN_NOTIFYVALUECHANGED                = 0x00008003,
        WM_TEXTBOX_TEXTCHANGED                      = 0x00008004,
        WM_RADIOBUTTON_NOTIFYVALUECHANGED           = 0x00008005,
        WM_CHECKBOX_NOTIFYVALUECHANGED              = 0x00008006,
        WM_MENU_NOTIFYCLICKED                       = 0x00008007,
        WM_MENU_NOTIFYPOPUP                         = 0x00008008,
        WM_TRACKBAR_NOTIFYVALUECHANGED              = 0x00008009,		
        WM_TAB_NOTIFYSELCHANGED                     = 0x0000800A,		
        WM_DATETIME_NOTIFYVALUECHANGED              = 0x0000800B,		
        WM_MONTHCALENDAR_NOTIFYDATECHANGED          = 0x0000800C,		
        WM_LINKLABEL_NOTIFYCLICKED                  = 0x0000800D,		
        WM_DOCLIST_NOTIFYACTIVATED                  = 0x0000800E,		
        WM_DOCLIST_NOTIFYFOLDER                     = 0x0000800F,		
        WM_DOCLIST_NOTIFYDELETING                   = 0x00008010,
        WM_COMBOBOX_NOTIFYTEXTCHANGED               = 0x00008020,
        WM_WEBBROWSER_DOCUMENTCOMPLETED             = 0x00008030,
        WM_WEBBROWSER_NAVIGATING                    = 0x00008031,
        WM_WEBBROWSER_NAVIGATED                     = 0x00008032,
        WM_WEBBROWSER_BACKCHANGED                   = 0x00008033,
        WM_WEBBROWSER_FORWARDCHANGED                = 0x00008034,

        WM_VALIDATETOTHIS                           = 0x00008040,

        WM_LISTVIEW_CLICK                           = 0x00008100,
        WM_LISTVIEW_COLUMN_CLICK                    = 0x00008101,
        WM_LISTVIEW_ITEM_CHANGED                    = 0x00008102,
        WM_LISTVIEW_ITEM_CHECK_CHANGED              = 0x00008103,
        WM_LISTVIEW_DOUBLE_CLICK                    = 0x00008104,
        WM_LISTVIEW_ITEM_ACTIVATE                   = 0x00008105,
        WM_LISTVIEW_AUTORESIZE                      = 0x00008106,
        WM_LISTVIEW_ITEM_CHANGING                   = 0x00008107,

        WM_TREEVIEW_SELCHANGED                      = 0x00008200,
        WM_TREEVIEW_CHECKCHANGED                    = 0x00008201,
        WM_TREEVIEW_ITEMEXPANDING                   = 0x00008202,
        WM_TREEVIEW_ITEMEXPANDED                    = 0x00008203,

        WM_NOTIFY_BUBBLECHANGED                     = 0x00008300,
        WM_NOTIFY_RESPONSE                          = 0x00008301,
      
        WM_EXECPENDINGTASK                          = 0x00009000,

        /// <summary>
        /// Double-click releases have their own codes, separate from WM_LMOUSEUP and WM_RMOUSEUP.
        /// </summary>
        WM_LMOUSEUPDBLCLK                           = 0x00009100,
        WM_RMOUSEUPDBLCLK                           = 0x00009101,
        WM_HANDLECREATED                            = 0x00009110,
        WM_HANDLEDESTROYED                          = 0x00009111
    };

    /// <summary>
    /// Callback signature for native messages, taken by WL.Create and
    /// WLMISC.SetThreadContextDelegate. The marshaler does not keep a delegate passed to native
    /// code alive after the call returns. The caller must therefore hold a reference to it for as
    /// long as native code may call it; otherwise the garbage collector can reclaim it.
    /// </summary>
    internal delegate PAL_ERROR WnProc(WM wm, int wParam, int lParam);

    internal static class WL
    {
        /// <summary>
        /// Creates a window of kind wnt with style bits dwStyle and returns its handle in hwnNew.
        /// gchThis lets the native side refer back to the managed object, which fits the getters
        /// below returning GCHandles. A GCHandle is only valid until it is freed, so it has to
        /// outlive the window.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@1")] public static extern PAL_ERROR Create(WNT wnt, uint dwStyle, WnProc pvDelegate, GCHandle gchThis, out IntPtr hwnNew);
        [DllImport("AGL", EntryPoint = "@2")] public static extern PAL_ERROR Destroy(IntPtr hwnThis);

        [DllImport("AGL", EntryPoint = "@3")] public static extern PAL_ERROR Close(IntPtr hwnThis);
        /// <summary>
        /// Returns the parent as a GCHandle, not a window handle; read its Target to reach the
        /// managed object.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@4")] public static extern PAL_ERROR GetParent(IntPtr hwnThis, out GCHandle gchParent);
        [DllImport("AGL", EntryPoint = "@5")] public static extern PAL_ERROR SetParent(IntPtr hwnThis, IntPtr hwnParentNew);
        [DllImport("AGL", EntryPoint = "@6")] public static extern PAL_ERROR GetAncestor(IntPtr hwnThis, out GCHandle gchAncestor);
        [DllImport("AGL", EntryPoint = "@7")] public static extern PAL_ERROR GetVis(IntPtr hwnThis, out BOOL fVis);
        [DllImport("AGL", EntryPoint = "@8")] public static extern PAL_ERROR SetVis(IntPtr hwnThis, BOOL fVis);
        [DllImport("AGL", EntryPoint = "@9")] public static extern PAL_ERROR GetEnabled(IntPtr hwnThis, out BOOL fEnabled);
        [DllImport("AGL", EntryPoint = "@10")] public static extern PAL_ERROR SetEnabled(IntPtr hwnThis, BOOL fEnabled);
        [DllImport("AGL", EntryPoint = "@11")] public static extern PAL_ERROR GetPos(IntPtr hwnThis, out RC rcBounds);
        /// <summary>
        /// bsSet picks which parts of rcBounds apply: BoundsSpecified.Location (X | Y = 3) covers
        /// position, Size (Width | Height = 12) covers dimensions, and All (15) covers both.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@12")] public static extern PAL_ERROR SetPos(IntPtr hwnThis, ref RC rcBounds, BoundsSpecified bsSet);
        [DllImport("AGL", EntryPoint = "@13")] public static extern PAL_ERROR GetClientArea(IntPtr hwnThis, out RC rcClient);
        [DllImport("AGL", EntryPoint = "@14")] public static extern PAL_ERROR SetClientArea(IntPtr hwnThis, ref RC rcClient);
        /// <summary>
        /// Both conversions rewrite the point in place through the ref parameter, between this
        /// window's coordinates and global ones.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@15")] public static extern PAL_ERROR LocalToGlobal(IntPtr hwnThis, ref PT pt);
        [DllImport("AGL", EntryPoint = "@16")] public static extern PAL_ERROR GlobalToLocal(IntPtr hwnThis, ref PT pt);
        [DllImport("AGL", EntryPoint = "@17")] public static extern PAL_ERROR GetStyle(IntPtr hwnThis, out uint dwStyle);
        /// <summary>
        /// dwMask selects which style bits change, and dwStyle supplies their values.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@18")] public static extern PAL_ERROR SetStyle(IntPtr hwnThis, uint dwMask, uint dwStyle);
        /// <summary>
        /// GetDraw hands out a drawing handle that ReleaseDraw takes back for the same window, so
        /// each call needs its partner.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@19")] public static extern PAL_ERROR GetDraw(IntPtr hwnThis, out IntPtr how);
        [DllImport("AGL", EntryPoint = "@20")] public static extern PAL_ERROR ReleaseDraw(IntPtr hwnThis, IntPtr how);
        [DllImport("AGL", EntryPoint = "@21")] public static extern PAL_ERROR Invalidate(IntPtr hwnThis, ref RC rcInvalidate);
        [DllImport("AGL", EntryPoint = "@21")] public static extern PAL_ERROR Invalidate(IntPtr hwnThis, RC[] obj);
        [DllImport("AGL", EntryPoint = "@22")] public static extern PAL_ERROR Update(IntPtr hwnThis);
        [DllImport("AGL", EntryPoint = "@23")] public static extern PAL_ERROR Suspend(IntPtr hwnThis);
        [DllImport("AGL", EntryPoint = "@24")] public static extern PAL_ERROR Resume(IntPtr hwnThis);
        /// <summary>
        /// BeginPaint returns a drawing handle and the rectangle to repaint; EndPaint must get that
        /// same handle back to finish the paint.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@25")] public static extern PAL_ERROR BeginPaint(IntPtr hwnThis, out IntPtr how, out RC rcPaint);
        [DllImport("AGL", EntryPoint = "@26")] public static extern PAL_ERROR EndPaint(IntPtr hwnThis, IntPtr how);
        [DllImport("AGL", EntryPoint = "@27")] public static extern PAL_ERROR GetCursorPos(IntPtr hwnThis, out PT pt);
        [DllImport("AGL", EntryPoint = "@28")] public static extern PAL_ERROR GetCapture(IntPtr hwnThis, out IntPtr hwnCapt);
        /// <summary>
        /// SetCapture and SetFocus take the target window as their only argument, whereas
        /// GetCapture and GetFocus query relative to hwnThis.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@29")] public static extern PAL_ERROR SetCapture(IntPtr hwnCapt);
        /// <summary>
        /// Returns the focused window both as a native handle and as a GCHandle, so the caller can
        /// compare handles or reach the managed control.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@30")] public static extern PAL_ERROR GetFocus(IntPtr hwnThis, out IntPtr hwnFocus, out GCHandle gchFocus);
        [DllImport("AGL", EntryPoint = "@31")] public static extern PAL_ERROR SetFocus(IntPtr hwnFocus);
        [DllImport("AGL", EntryPoint = "@32")] public static extern PAL_ERROR GetBackClr(IntPtr hwnThis, out CLR clrBack);
        /// <summary>
        /// The setters take System.Drawing.Color by reference while the getters return CLR, so a
        /// round trip passes through two different types.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@33")] public static extern PAL_ERROR SetBackClr(IntPtr hwnThis, ref System.Drawing.Color clrBack);
        [DllImport("AGL", EntryPoint = "@34")] public static extern PAL_ERROR GetForeClr(IntPtr hwnThis, out CLR clrFore);
        [DllImport("AGL", EntryPoint = "@35")] public static extern PAL_ERROR SetForeClr(IntPtr hwnThis, ref System.Drawing.Color clrFore);
        [DllImport("AGL", EntryPoint = "@36")] public static extern PAL_ERROR GetFont(IntPtr hwnThis, out IntPtr htx);
        [DllImport("AGL", EntryPoint = "@37")] public static extern PAL_ERROR SetFont(IntPtr hwnThis, IntPtr htx);
        /// <summary>
        /// The caller supplies the char buffer, and cch is passed by reference so that a count goes
        /// in with the buffer and comes back from the native side.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@38", CharSet = CharSet.Unicode)] public static extern PAL_ERROR GetText(IntPtr hwnThis, char[] rgwch, ref int cch);
        /// <summary>
        /// cch is the number of characters in rgwch, which is passed as a UTF-16 string.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@39", CharSet = CharSet.Unicode)] public static extern PAL_ERROR SetText(IntPtr hwnThis, string rgwch, int cch);
        /// <summary>
        /// getwin selects which related window to fetch, returned as a GCHandle like the other
        /// getters.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@40")] public static extern PAL_ERROR GetWindow(IntPtr hwnThis, AGL_GETWINDOW getwin, out GCHandle gchRes);
        [DllImport("AGL", EntryPoint = "@41")] public static extern PAL_ERROR SendBehind(IntPtr hwnThis, IntPtr hwnBase);
        [DllImport("AGL", EntryPoint = "@42")] public static extern PAL_ERROR QueueTask(IntPtr hwnThis);
        [DllImport("AGL", EntryPoint = "@43")] public static extern PAL_ERROR SetIcon(IntPtr hwnThis, IntPtr hicnSrc);
        [DllImport("AGL", EntryPoint = "@44")] public static extern PAL_ERROR GetOwner(IntPtr hwnThis, out GCHandle gchOwner);
        [DllImport("AGL", EntryPoint = "@45")] public static extern PAL_ERROR SetOwner(IntPtr hwnThis, IntPtr hwnOwnerNew);

        /// <summary>
        /// The scroll calls work in x and y pairs: margins in cxMargin and cyMargin, position in
        /// xPos and yPos.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@46")] public static extern PAL_ERROR GetScrollable(IntPtr hwnThis, out BOOL fScrl);
        [DllImport("AGL", EntryPoint = "@47")] public static extern PAL_ERROR SetScrollable(IntPtr hwnThis, BOOL fScrl);
        [DllImport("AGL", EntryPoint = "@48")] public static extern PAL_ERROR GetScrollMargin(IntPtr hwnThis, out int cxMargin, out int cyMargin);
        [DllImport("AGL", EntryPoint = "@49")] public static extern PAL_ERROR SetScrollMargin(IntPtr hwnThis, int cxMargin, int cyMargin);
        [DllImport("AGL", EntryPoint = "@50")] public static extern PAL_ERROR GetScrollPos(IntPtr hwnThis, out int xPos, out int yPos);
        [DllImport("AGL", EntryPoint = "@51")] public static extern PAL_ERROR SetScrollPos(IntPtr hwnThis, int xPos, int yPos);
        [DllImport("AGL", EntryPoint = "@52")] public static extern PAL_ERROR GetTabStop(IntPtr hwnThis, out BOOL fTabStop);
        [DllImport("AGL", EntryPoint = "@53")] public static extern PAL_ERROR SetTabStop(IntPtr hwnThis, BOOL fTabStop);
        [DllImport("AGL", EntryPoint = "@54")] public static extern PAL_ERROR GetTabIndex(IntPtr hwnThis, out int itab);
        [DllImport("AGL", EntryPoint = "@55")] public static extern PAL_ERROR SetTabIndex(IntPtr hwnThis, int itab);
        [DllImport("AGL", EntryPoint = "@56")] public static extern PAL_ERROR GetKeyPreview(IntPtr hwnThis, out BOOL fKeyPreview);
        [DllImport("AGL", EntryPoint = "@57")] public static extern PAL_ERROR SetKeyPreview(IntPtr hwnThis, BOOL fKeyPreview);

        /// <summary>
        /// SetDockAnchor turns docking and anchoring on or off for the window, and the two style
        /// calls read or set the AGL_DOCKANCHORSTYLE value used with it.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@58")] public static extern PAL_ERROR SetDockAnchor(IntPtr hwnThis, BOOL fSetDockAnchor);
        [DllImport("AGL", EntryPoint = "@59")] public static extern PAL_ERROR SetDockAnchorStyle(IntPtr hwnThis, AGL_DOCKANCHORSTYLE dasThis);
        [DllImport("AGL", EntryPoint = "@60")] public static extern PAL_ERROR GetDockAnchorStyle(IntPtr hwnThis, out AGL_DOCKANCHORSTYLE dasThis);

        [DllImport("AGL", EntryPoint = "@61")] public static extern PAL_ERROR Activate(IntPtr hwnThis);

        /// <summary>
        /// Takes no window handle, so the DPI it returns is not tied to any one window.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@62")] public static extern PAL_ERROR GetDpi(out int xDpi, out int yDpi);

        /// <summary>
        /// Returns a separate handle value, hwnd, for the window named by hwnThis.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@63")] public static extern PAL_ERROR GetHandle(IntPtr hwnThis, out IntPtr hwnd);

        /// <summary>
        /// Moves selection forward or back from hwnThis, with flags to ignore tab stops, include
        /// nested windows and wrap around, bounded by hwnTopSearch; pfSelected reports whether a
        /// window was selected.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@64")] public static extern PAL_ERROR SelectNext(IntPtr hwnThis, BOOL fNext, BOOL fIgnoreTabStop, BOOL fNested, BOOL fWrap, IntPtr hwnTopSearch, out BOOL pfSelected);
    }
}
