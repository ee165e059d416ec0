//+-------------------------------------------------------------------------
//
//  File:       AGL.CS
//
//  Contents:   Style words, field masks and operation codes shared with the native layer. Each
//              *_GRBIT mask names the fields of its struct that a Get or Set call takes.
//
//--------------------------------------------------------------------------

using System;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// Form style word: border style in the low bits, title buttons above it, the window state
    /// in the top bits.
    /// </summary>
    [Flags]
    internal enum AGL_WINDOWSTYLE : uint
    {
        BORDERMASK = 0x0000000F,
        BUTTONCLOSE = 0x00000010,
        BUTTONZOOM = 0x00000020,
        BUTTONMIN = 0x00000040,
        TOPMOST = 0x00000080,
        STATESHIFT = 28,
        STATEMASK = 0x30000000,
    }

    /// <summary>
    /// Creation flags of a control; none are defined beyond the default.
    /// </summary>
    internal enum AGL_CREATE : uint
    {
    }

    /// <summary>
    /// Anchor sides are AnchorStyles shifted left by 4; docking uses the same side bits.
    /// </summary>
    [Flags]
    internal enum AGL_DOCKANCHORSTYLE
    {
        DOCK = 0x01,
        ANCHOR = 0x02,
        TOP = 0x10,
        BOTTOM = 0x20,
        LEFT = 0x40,
        RIGHT = 0x80,
        BOUNDS = 0xF0,
    }

    internal enum AGL_GETWINDOW
    {
        FIRSTCHILD = 0,
        NEXT = 1,
        LAST = 2,
        OWNED = 3,
        ACTIVE = 4,
    }

    [Flags]
    internal enum AGL_CHECKSTYLE
    {
        AUTO = 1,
        TRISTATE = 2,
    }

    internal enum AGL_COMBOBOXSTYLE
    {
        EDIT = 0,
        LIST = 1,
    }

    internal enum AGL_CURSORID
    {
        ARROW = 0,
        WAIT = 1,
    }

    /// <summary>
    /// TextBox creates its window with WORDWRAP | HIDESEL (1032) set.
    /// </summary>
    [Flags]
    internal enum AGL_TEXTINFO_GRBIT
    {
        BITF_MULTILINE = 0x0001,
        BITF_READONLY = 0x0002,
        BITF_PASSWORD = 0x0004,
        BITF_WORDWRAP = 0x0008,
        BITF_ACCEPTRETURN = 0x0010,
        BITF_ACCEPTTAB = 0x0020,
        BITF_DIRTY = 0x0040,
        BITF_CANUNDO = 0x0080,
        BITF_SEL = 0x0100,
        BITF_LIMIT = 0x0200,
        BITF_HIDESEL = 0x0400,
        BITF_ALIGN = 0x0800,
        BITF_SCROLL = 0x1000,
        BITF_BORDER = 0x2000,
    }

    /// <summary>
    /// Cast to and from HorizontalAlignment.
    /// </summary>
    internal enum AGL_TEXTALIGN
    {
        LEFT = 0,
        RIGHT = 1,
        CENTER = 2,
    }

    [Flags]
    internal enum AGL_TEXTSCROLL
    {
        HORIZONTAL = 1,
        VERTICAL = 2,
    }

    [Flags]
    internal enum AGL_SCROLLINFO_GRBIT
    {
        BITF_VAL = 0x01,
        BITF_MIN = 0x02,
        BITF_MAX = 0x04,
        BITF_PAGEVIS = 0x08,
        BITF_INC = 0x10,
    }

    [Flags]
    internal enum AGL_PROGRESSINFO_GRBIT
    {
        BITF_VAL = 0x01,
        BITF_MIN = 0x02,
        BITF_MAX = 0x04,
    }

    [Flags]
    internal enum AGL_TRACKBARINFO_GRBIT
    {
        BITF_VAL = 0x01,
        BITF_MIN = 0x02,
        BITF_MAX = 0x04,
        BITF_LARGE = 0x08,
        BITF_SMALL = 0x10,
        BITF_TICKFREQ = 0x20,
        BITF_ORIENTATION = 0x40,
        BITF_TICKSTYLE = 0x80,
    }

    [Flags]
    internal enum AGL_UPDOWNINFO_GRBIT
    {
        BITF_INC = 0x01,
        BITF_MIN = 0x02,
        BITF_MAX = 0x04,
        BITF_VAL = 0x08,
        BITF_READONLY = 0x10,
    }

    [Flags]
    internal enum AGL_MENUITEMINFO_GRBIT
    {
        BITF_CHECK = 0x01,
        BITF_ENABLE = 0x02,
    }

    /// <summary>
    /// Names the one string an open or save dialog call reads or writes.
    /// </summary>
    internal enum AGL_OPENSAVEINFO_GRBIT
    {
        BITF_FILENAME = 0x01,
        BITF_FILTER = 0x02,
        BITF_INITIALDIR = 0x04,
    }

    internal enum DLGT
    {
        DLGT_OPENFILE = 1,
        DLGT_SAVEFILE = 2,
    }

    /// <summary>
    /// The menu kind that WM_MENU_NOTIFYCLICKED and WM_MENU_NOTIFYPOPUP carry in lParam for a
    /// form's main menu; the same numbers as MNT.
    /// </summary>
    internal enum MNU
    {
        PARMINCLICKED = MNT.MNT_MAINMENUBAR,
        PARPOPUP = MNT.MNT_MAINMENUBAR,
    }

    [Flags]
    internal enum AGL_TREEVIEWINFO_GRBIT
    {
        BITF_REDRAW = 0x01,
        BITF_CHECKBOXES = 0x02,
        BITF_INDENT = 0x04,
        BITF_SHOWLINES = 0x08,
        BITF_SHOWPLUSMINUS = 0x10,
        BITF_SHOWROOTLINES = 0x20,
        BITF_IMAGELIST = 0x40,
        BITF_SELNODE = 0x80,
    }

    [Flags]
    internal enum AGL_TREENODEINFO_GRBIT
    {
        BITF_CHECKED = 0x01,
        BITF_EXPANDED = 0x02,
        BITF_SELECTED = 0x04,
        BITF_IMAGE = 0x08,
        BITF_SELIMAGE = 0x10,
        BITF_FORECOLOR = 0x20,
        BITF_BACKCOLOR = 0x40,
    }

    /// <summary>
    /// How a tree view change came about, in wParam of the tree view notifications.
    /// </summary>
    internal enum AGL_TREEVIEW_ACTION
    {
        AGL_TREEVIEW_ACTION_UNKNOWN = 0,
        AGL_TREEVIEW_ACTION_MOUSE = 1,
        AGL_TREEVIEW_ACTION_KEYBOARD = 2,
    }

    [Flags]
    internal enum AGL_LVITEM_MASK
    {
        TEXT = 0x01,
        IMAGE = 0x02,
        STATE = 0x04,
    }

    [Flags]
    internal enum AGL_LVITEM_STATEMASK
    {
        FOCUSED = 0x01,
        SELECTED = 0x02,
    }

    [Flags]
    internal enum AGL_LVCOLUMN_MASK
    {
        FMT = 0x01,
        WIDTH = 0x02,
        TEXT = 0x04,
        SUBITEM = 0x08,
    }

    internal enum AGL_LVCOLUMN_FMT
    {
        LEFT = 0,
        RIGHT = 1,
        CENTER = 2,
        JUSTIFYMASK = 3,
    }

    /// <summary>
    /// A column width of -1 sizes to the content, -2 to the header.
    /// </summary>
    internal enum AGL_LVCOLSIZEMETHOD
    {
    }

    [Flags]
    internal enum AGL_LVSTYLE_GRBIT
    {
        BITF_VIEW_STYLE = 0x01,
        BITF_HEADER_STYLE = 0x02,
        BITF_ACTIVATION = 0x04,
        BITF_ENABLE_REDRAW = 0x08,
        BITF_GRIDLINES = 0x10,
        BITF_FULLROW_SELECT = 0x20,
        BITF_CHECKBOXES = 0x40,
    }

    internal enum AGL_LVVIEW
    {
        LARGEICON = 0,
        DETAILS = 1,
        SMALLICON = 2,
        LIST = 3,
    }

    internal enum AGL_LVHEADERSTYLE
    {
        NONE = 0,
        NONCLICKABLE = 1,
        CLICKABLE = 2,
    }

    internal enum AGL_LVACTIVATION
    {
        STANDARD = 0,
        ONECLICK = 1,
        TWOCLICK = 2,
    }

    /// <summary>
    /// ToolBarButtonStyle is this value masked with 7.
    /// </summary>
    internal enum AGL_TOOLBARBUTTONSTYLE
    {
        PUSHBUTTON = 1,
        TOGGLEBUTTON = 2,
        SEPARATOR = 3,
        DROPDOWN = 4,
    }

    [Flags]
    internal enum AGL_TOOLBARBUTTONINFO_GRBIT
    {
        BITF_STYLE = 0x01,
        BITF_VISIBLE = 0x02,
        BITF_ENABLE = 0x04,
        BITF_PUSH = 0x08,
        BITF_IMAGEINDEX = 0x10,
        BITF_DROPDOWNMENU = 0x20,
        BITF_COMMON = BITF_STYLE | BITF_VISIBLE | BITF_ENABLE | BITF_IMAGEINDEX,
    }

    /// <summary>
    /// The date-time picker's style: the format in the low bits, where all of them set is the
    /// custom format.
    /// </summary>
    [Flags]
    internal enum AGL_DTPSTYLE
    {
        LONG = 0,
        SHORT = 1,
        TIME = 2,
        FORMATMASK = 3,
        SHOWUPDOWN = 4,
    }

    internal enum AGL_DTPINFO_OP
    {
        VALUE = 0,
        MINDATE = 1,
        MAXDATE = 2,
        STYLE = 3,
        CALFONT = 4,
        CUSTOMFORMAT = 5,
        CUSTOMFORMATLEN = 6,
    }

    internal enum AGL_MCINFO_OP
    {
        SELSTART = 0,
        SELEND = 1,
        MINDATE = 2,
        MAXDATE = 3,
        TODAYDATE = 4,
        FIRSTDAYOFWEEK = 5,
        SHOWTODAY = 6,
        SHOWTODAYCIRCLE = 7,
        MAXSELCOUNT = 8,
        BOLDEDDATESCOUNT = 9,
        BOLDEDDATES = 10,
        DISPLAYRANGE = 11,
    }

    [Flags]
    internal enum AGL_WEBBROWSER_GRBIT
    {
        BITF_ACTION = 0x01,
        BITF_OFFLINE = 0x02,
        BITF_SCRIPT = 0x04,
        BITF_BUSY = 0x08,
        BITF_READYSTATE = 0x10,
        BITF_CANBACK = 0x20,
        BITF_CANFORWARD = 0x40,
        BITF_HTMLDOCLOADED = 0x80,
    }

    internal enum AGL_WEBBROWSER_ACTION
    {
        NONE = 0,
        BACK = 1,
        FORWARD = 2,
        REFRESH = 3,
        STOP = 4,
    }

    /// <summary>
    /// Formats below 0 that CLIP.SetData takes as commands rather than data.
    /// </summary>
    internal enum AGL_SETCLIPSPECIAL
    {
        TABLERESET = -1,
        CLOSE = -2,
    }

    internal enum AGL_SPLCONFIG
    {
        GET_MINEXTRA = 0,
        SET_MINEXTRA = 1,
        GET_MINSIZE = 2,
        SET_MINSIZE = 3,
    }
}
