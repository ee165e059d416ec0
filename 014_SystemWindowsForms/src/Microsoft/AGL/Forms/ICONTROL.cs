//+-------------------------------------------------------------------------
//
//  File:       ICONTROL.CS
//
//  Classes:     AGL structs corresponding to C++ structs in msvbx
//
//--------------------------------------------------------------------------

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Base;
using Microsoft.AGL.DevTest.EventLog;


namespace Microsoft.AGL.Forms
{
    #region interface AGL_MCINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_MCINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_MCINFO
    {
        /// <summary>
        /// Takes the operation code from the argument and gives every other field a starting value:
        /// time 0, both today flags TRUE, visible FALSE and parameter 0. A struct constructor must
        /// assign every field, so a field added below needs a line here too.
        /// </summary>
        internal AGL_MCINFO(AGL_MCINFO_OP mcinfop)
        {
            this.m_mcinfop = mcinfop;
            this.m_ft = 0;
            this.m_fToday = BOOL.TRUE;
            this.m_fTodayCircle = BOOL.TRUE;
            this.m_nParam = 0;
            this.m_fVisible = BOOL.FALSE;
        }
        /// <summary>
        /// With sequential layout, memory order follows the order these fields are declared in, not
        /// the order the constructor assigns them; the Int64 comes first, so moving it would shift
        /// the offset of every later field in the native struct.
        /// </summary>
        public Int64 m_ft;
        public AGL_MCINFO_OP m_mcinfop;
        public BOOL m_fToday;
        public BOOL m_fTodayCircle;
        public BOOL m_fVisible;
        public int m_nParam;
    }


    #endregion interface AGL_MCINFO

    #region interface AGL_DTPINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_DTPINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]

    internal struct AGL_DTPINFO
    {
        /// <summary>
        /// Starts with a zero date-time value, no font handle (IntPtr.Zero), the LONG style, a zero
        /// custom-format length and a CLR built from false and 0.
        /// </summary>
        internal AGL_DTPINFO(AGL_DTPINFO_OP dtpinfop)
        {
            this.m_dtpinfop = dtpinfop;
            this.m_htxCalFont = IntPtr.Zero;
            this.m_dtpstyle = AGL_DTPSTYLE.LONG;
            this.m_ftDateTime = 0;
            this.m_clr = new CLR(false, 0);
            this.m_cchCustomFormat = 0;
        }
        /// <summary>
        /// Declaration order fixes the marshalled layout. m_ftDateTime leads, and the IntPtr field
        /// m_htxCalFont is 4 or 8 bytes depending on the process bitness, which moves the offsets
        /// of the fields after it.
        /// </summary>
        public Int64 m_ftDateTime;
        public AGL_DTPINFO_OP m_dtpinfop;
        public IntPtr m_htxCalFont;
        public AGL_DTPSTYLE m_dtpstyle;
        public CLR m_clr;
        public int m_cchCustomFormat;
    }

    #endregion interface AGL_DTPINFO

    #region interface AGL_TREEVIEWINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_TREEVIEWINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]

    internal struct AGL_TREEVIEWINFO
    {
        /// <summary>
        /// Copies the mask and clears everything else: all flags FALSE, indent 0, and both handles
        /// IntPtr.Zero.
        /// </summary>
        internal AGL_TREEVIEWINFO(AGL_TREEVIEWINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_fRedraw = BOOL.FALSE;
            m_fCheckboxes = BOOL.FALSE;
            m_nIndent = 0;
            m_fShowLines = BOOL.FALSE;
            m_fShowPlusMinus = BOOL.FALSE;
            m_fShowRootLines = BOOL.FALSE;
            m_hImageList = IntPtr.Zero;
            m_htviSelNode = IntPtr.Zero;
        }

        /// <summary>
        /// These fields are internal rather than public; access modifiers don't change the
        /// sequential layout, so only their declaration order matters to the native side.
        /// </summary>
        internal AGL_TREEVIEWINFO_GRBIT m_grbitMask;
        internal BOOL m_fRedraw;
        internal BOOL m_fCheckboxes;
        internal int m_nIndent;
        internal BOOL m_fShowLines;
        internal BOOL m_fShowPlusMinus;
        internal BOOL m_fShowRootLines;
        internal IntPtr m_hImageList;
        internal IntPtr m_htviSelNode;
    }
    #endregion interface AGL_TREEVIEWINFO

    #region interface AGL_TREENODEINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_TREENODEINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]

    internal struct AGL_TREENODEINFO
    {
        /// <summary>
        /// Copies the mask, clears the three state flags and both image indexes, and builds both
        /// colours as CLR(false, 0), the same starting value AGL_DTPINFO uses.
        /// </summary>
        internal AGL_TREENODEINFO(AGL_TREENODEINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_fChecked = BOOL.FALSE;
            m_fExpanded = BOOL.FALSE;
            m_fSelected = BOOL.FALSE;
            m_iImage = 0;
            m_iSelectedImage = 0;
            m_clrFore = new CLR(false, 0);
            m_clrBack = new CLR(false, 0);
        }
        internal AGL_TREENODEINFO_GRBIT m_grbitMask;
        internal BOOL m_fChecked;
        internal BOOL m_fExpanded;
        internal BOOL m_fSelected;
        internal int m_iImage;
        internal int m_iSelectedImage;
        internal CLR m_clrFore;
        internal CLR m_clrBack;
    }

    #endregion interface AGL_TREENODEINFO
    #region interface AGL_LVITEM

    //+---------------------------------------------------------
    //
    //  struct     AGL_LVITEM
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    internal struct AGL_LVITEM
    {
        /// <summary>
        /// Copies the mask, item index and image index from the ListViewItem's fields when the
        /// struct is built, so later changes to the item don't reach this value-type copy. Subitem,
        /// state and state mask start at 0, with the enum values cast from zero.
        /// </summary>
        internal AGL_LVITEM(ListViewItem lvi)
        {
            m_mask = lvi.m_mask;
            m_iItem = lvi.m_iItem;
            m_iSubItem = 0;
            m_iImage = lvi.m_iImage;
            m_state = (AGL_LVITEM_STATEMASK)0;
            m_stateMask = (AGL_LVITEM_STATEMASK)0;
        }
        /// <summary>
        /// Pack = 4 caps the alignment of each field at 4 bytes, so this packing holds for any
        /// field added here.
        /// </summary>
        public AGL_LVITEM_MASK m_mask;
        public int m_iItem;
        public int m_iSubItem;
        public AGL_LVITEM_STATEMASK m_state;
        public AGL_LVITEM_STATEMASK m_stateMask;
        public int m_iImage;
    }
    #endregion interface AGL_LVITEM

    #region interface AGL_LVCOLUMN

    //+---------------------------------------------------------
    //
    //  struct     AGL_LVCOLUMN
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    internal struct AGL_LVCOLUMN
    {
        /// <summary>
        /// Copies the mask, width and column index from the ColumnHeader and sets display order 0,
        /// then maps its text alignment to a format value.
        /// </summary>
        internal AGL_LVCOLUMN(ColumnHeader ch)
        {
            m_mask = ch.m_mask;
            m_cx = ch.m_iWidth;
            m_iSubItem = ch.m_iColumn;
            m_iOrder = 0;
            // The default label shares the Left case, so any alignment other than Right or Center,
            // including an out-of-range cast such as (HorizontalAlignment)7, gives LEFT; m_fmt is
            // therefore assigned on every path, as the struct constructor requires.
            switch (ch.m_TextAlign)
            {
                case HorizontalAlignment.Right:
                    m_fmt = AGL_LVCOLUMN_FMT.RIGHT;
                    break;
                case HorizontalAlignment.Center:
                    m_fmt = AGL_LVCOLUMN_FMT.CENTER;
                    break;
                default:
                case HorizontalAlignment.Left:
                    m_fmt = AGL_LVCOLUMN_FMT.LEFT;
                    break;
            }
        }
        public AGL_LVCOLUMN_MASK m_mask;
        public AGL_LVCOLUMN_FMT m_fmt;
        public int m_cx;
        public int m_iSubItem;
        public int m_iOrder;
    }

    #endregion interface AGL_LVCOLUMN
    #region interface AGL_LVSTYLE

    //+---------------------------------------------------------
    //
    //  struct     AGL_LVSTYLE
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]

    internal struct AGL_LVSTYLE
    {
        /// <summary>
        /// Defaults are large-icon view, clickable header, standard activation and every BOOL
        /// option FALSE; only the mask comes from the caller.
        /// </summary>
        internal AGL_LVSTYLE(AGL_LVSTYLE_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            this.View = AGL_LVVIEW.LARGEICON;
            this.HeaderStyle = AGL_LVHEADERSTYLE.CLICKABLE;
            this.Activation = AGL_LVACTIVATION.STANDARD;
            this.fEnableRedraw = BOOL.FALSE;
            this.fGridLines = BOOL.FALSE;
            this.fFullRowSelect = BOOL.FALSE;
            this.fCheckBoxes = BOOL.FALSE;
        }
        /// <summary>
        /// Mixing an internal mask with public fields doesn't affect marshalling: the native struct
        /// sees these eight fields in declaration order.
        /// </summary>
        internal AGL_LVSTYLE_GRBIT m_grbitMask;
        public AGL_LVVIEW View;
        public AGL_LVHEADERSTYLE HeaderStyle;
        public AGL_LVACTIVATION Activation;
        public BOOL fEnableRedraw;
        public BOOL fGridLines;
        public BOOL fFullRowSelect;
        public BOOL fCheckBoxes;
    }

    #endregion interface AGL_LVSTYLE
    #region interface AGL_TOOLBARBUTTONINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_TOOLBARBUTTONINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_TOOLBARBUTTONINFO
    {
        /// <summary>
        /// A const is not instance storage, so IMAGENONE adds nothing to the marshalled layout; it
        /// is the value -2 that m_ibmp starts at.
        /// </summary>
        public const int IMAGENONE = -2;

        /// <summary>
        /// Unlike the other constructors here, this one is public. A new button starts as a
        /// visible, enabled, unpushed push button with m_ibmp set to IMAGENONE and no menu handle.
        /// </summary>
        public AGL_TOOLBARBUTTONINFO(AGL_TOOLBARBUTTONINFO_GRBIT tbrbinfogrbit)
        {
            m_tbrbinfogrbit = tbrbinfogrbit;
            m_tbrbs = AGL_TOOLBARBUTTONSTYLE.PUSHBUTTON;
            m_fVisible = BOOL.TRUE;
            m_fEnable = BOOL.TRUE;
            m_fPush = BOOL.FALSE;
            m_ibmp = IMAGENONE;
            m_hmnu = IntPtr.Zero;
        }
        public AGL_TOOLBARBUTTONINFO_GRBIT m_tbrbinfogrbit;
        public AGL_TOOLBARBUTTONSTYLE m_tbrbs;
        public BOOL m_fVisible;
        public BOOL m_fEnable;
        public BOOL m_fPush;
        public int m_ibmp;
        public IntPtr m_hmnu;
    }
    #endregion interface AGL_TOOLBARBUTTONINFO

    #region interface AGL_TRACKBARINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_TRACKBARINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_TRACKBARINFO
    {
        /// <summary>
        /// Every numeric field starts at 0, so min, max and value are all equal until the caller
        /// sets them.
        /// </summary>
        internal AGL_TRACKBARINFO(AGL_TRACKBARINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_nMin = 0;
            m_nMax = 0;
            m_nVal = 0;
            m_nLarge = 0;
            m_nSmall = 0;
            m_nTickFreq = 0;
            m_nOrientation = 0;
            m_nTickStyle = 0;
        }
        /// <summary>
        /// m_nVal is declared before m_nMin and m_nMax; the native struct receives the fields in
        /// this declaration order, not in the order the constructor assigns them.
        /// </summary>
        internal AGL_TRACKBARINFO_GRBIT m_grbitMask;
        internal int m_nVal;
        internal int m_nMin;
        internal int m_nMax;
        internal int m_nLarge;
        internal int m_nSmall;
        internal int m_nTickFreq;
        internal int m_nOrientation;
        internal int m_nTickStyle;
    }
    #endregion interface AGL_TRACKBARINFO

    #region interface AGL_UPDOWNINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_UPDOWNINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_UPDOWNINFO
    {
        /// <summary>
        /// All four numbers start at 0 and m_fReadOnly starts at false.
        /// </summary>
        internal AGL_UPDOWNINFO(AGL_UPDOWNINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_nInc = 0;
            m_nMin = 0;
            m_nMax = 0;
            m_nVal = 0;
            m_fReadOnly = false;

        }
        internal AGL_UPDOWNINFO_GRBIT m_grbitMask;
        internal int m_nInc;
        internal int m_nMin;
        internal int m_nMax;
        internal int m_nVal;
        /// <summary>
        /// Unlike the BOOL fields elsewhere here, this is a C# bool, which the marshaller turns
        /// into a 4-byte Win32 BOOL by default inside a struct.
        /// </summary>
        internal bool m_fReadOnly;
    }
    #endregion interface AGL_UPDOWNINFO

    #region interface AGL_TEXTINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_TEXTINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_TEXTINFO
    {
        /// <summary>
        /// Every flag starts FALSE, the selection runs from 0 to 0, the character limit is 0,
        /// alignment is LEFT, the scroll bits are 0 and the border is FixedSingle.
        /// </summary>
        internal AGL_TEXTINFO(AGL_TEXTINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_fMultiLine = BOOL.FALSE;
            m_fReadOnly = BOOL.FALSE;
            m_fPassword = BOOL.FALSE;
            m_fWordWrap = BOOL.FALSE;
            m_fAcceptReturn = BOOL.FALSE;
            m_fAcceptTab = BOOL.FALSE;
            m_fDirty = BOOL.FALSE;
            m_fCanUndo = BOOL.FALSE;
            m_fHideSel = BOOL.FALSE;
            m_ichSelFirst = 0;
            m_ichSelLast = 0;
            m_cchLimit = 0;
            m_mdAlign = AGL_TEXTALIGN.LEFT;
            // The literal 0 converts implicitly to any enum type, so this needs no cast and means
            // no scroll bits are set.
            m_grbitScroll = 0;
            m_nBorder = System.Windows.Forms.BorderStyle.FixedSingle;
        }
        internal AGL_TEXTINFO_GRBIT m_grbitMask;
        internal BOOL m_fMultiLine;
        internal BOOL m_fReadOnly;
        internal BOOL m_fPassword;
        internal BOOL m_fWordWrap;
        internal BOOL m_fAcceptReturn;
        internal BOOL m_fAcceptTab;
        internal BOOL m_fDirty;
        internal BOOL m_fCanUndo;
        internal BOOL m_fHideSel;
        /// <summary>
        /// The selection is held as two character indexes, first and last, both starting at 0.
        /// </summary>
        internal int m_ichSelFirst;
        internal int m_ichSelLast;
        internal int m_cchLimit;
        internal AGL_TEXTALIGN m_mdAlign;
        internal AGL_TEXTSCROLL m_grbitScroll;
        /// <summary>
        /// The border is stored as the Windows Forms BorderStyle enum, so the native side receives
        /// its numeric value.
        /// </summary>
        internal System.Windows.Forms.BorderStyle m_nBorder;
    }
    #endregion interface AGL_TEXTINFO

    #region interface AGL_SCROLLINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_SCROLLINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_SCROLLINFO
    {
        /// <summary>
        /// The value, range, page size and increment all start at 0.
        /// </summary>
        internal AGL_SCROLLINFO(AGL_SCROLLINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_nVal = 0;
            m_nMin = 0;
            m_nMax = 0;
            m_nPageVis = 0;
            m_nInc = 0;
        }
        internal AGL_SCROLLINFO_GRBIT m_grbitMask;
        internal int m_nVal;
        internal int m_nMin;
        internal int m_nMax;
        internal int m_nPageVis;
        internal int m_nInc;
    }
    #endregion interface AGL_SCROLLINFO


    #region interface AGL_PROGRESSINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_PROGRESSINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_PROGRESSINFO
    {
        /// <summary>
        /// Value, minimum and maximum all start at 0.
        /// </summary>
        internal AGL_PROGRESSINFO(AGL_PROGRESSINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_nVal = 0;
            m_nMin = 0;
            m_nMax = 0;
        }
        internal AGL_PROGRESSINFO_GRBIT m_grbitMask;
        internal int m_nVal;
        internal int m_nMin;
        internal int m_nMax;
    }
    #endregion interface AGL_PROGRESSINFO

    #region interface AGL_OPENSAVEINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_OPENSAVEINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_OPENSAVEINFO
    {
        /// <summary>
        /// The mask is the only field, so the struct is the size of its enum type.
        /// </summary>
        internal AGL_OPENSAVEINFO(AGL_OPENSAVEINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
        }
        internal AGL_OPENSAVEINFO_GRBIT m_grbitMask;
    }
    #endregion interface AGL_OPENSAVEINFO

    #region interface AGL_MENUITEMINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_MENUITEMINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_MENUITEMINFO
    {
        /// <summary>
        /// A menu item starts unchecked but enabled.
        /// </summary>
        internal AGL_MENUITEMINFO(AGL_MENUITEMINFO_GRBIT grbitMask)
        {
            m_grbitMask = grbitMask;
            m_fCheck = BOOL.FALSE;
            m_fEnable = BOOL.TRUE;
        }
        internal AGL_MENUITEMINFO_GRBIT m_grbitMask;
        internal BOOL m_fCheck;
        internal BOOL m_fEnable;
    }

    #endregion interface AGL_MENUITEMINFO
    #region interface AGL_WEBBROWSERINFO

    //+---------------------------------------------------------
    //
    //  struct     AGL_WEBBROWSERINFO
    //
    //----------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AGL_WEBBROWSERINFO
    {
        /// <summary>
        /// Starts with no action, not offline, script errors not suppressed, not busy, ready state
        /// Uninitialized, no back or forward history and no HTML document loaded.
        /// </summary>
        internal AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT grbit)
        {
            m_grbit = grbit;
            m_webact = AGL_WEBBROWSER_ACTION.NONE;
            m_fOffline = BOOL.FALSE;
            m_fScriptErrorsSuppressed = BOOL.FALSE;
            m_fBusy = BOOL.FALSE;
            m_webstate = WebBrowserReadyState.Uninitialized;
            m_fCanBack = BOOL.FALSE;
            m_fCanForward = BOOL.FALSE;
            m_fHtmlDocLoaded = BOOL.FALSE;
        }

        internal AGL_WEBBROWSER_GRBIT m_grbit;
        internal AGL_WEBBROWSER_ACTION m_webact;
        internal BOOL m_fOffline;
        internal BOOL m_fScriptErrorsSuppressed;
        internal BOOL m_fBusy;
        /// <summary>
        /// WebBrowserReadyState is the Windows Forms enum; it is stored in the struct and passed on
        /// by its numeric value.
        /// </summary>
        internal WebBrowserReadyState m_webstate;
        internal BOOL m_fCanBack;
        internal BOOL m_fCanForward;
        internal BOOL m_fHtmlDocLoaded;
    }

    #endregion interface AGL_WEBBROWSERINFO

}
