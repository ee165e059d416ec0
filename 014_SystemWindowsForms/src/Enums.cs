/*
 * Defines the public enumerations for control layout, input, dialogs, data binding and native
 * states. Types marked Flags combine by bitwise OR. Several others are cast to and from native
 * values: the commented ones say so, BoundsSpecified goes straight into WL.SetPos, and Keys comes
 * back from WLMISC. The numbers are therefore part of the interface and must not change.
 */
using System;

namespace System.Windows.Forms
{
    [Flags]
    public enum AnchorStyles
    {
        /// <summary>
        /// Each side is its own bit, so a control anchored to top and left is Top | Left = 5, and a
        /// test such as (value &amp; Left) != 0 works for any combination; None is the absence of
        /// all bits.
        /// </summary>
        Top     = 1,
        Bottom  = 2,
        Left    = 4,
        Right   = 8,
        None    = 0,
    }

    public enum AutoScaleMode
    {
        None    = 0,
        Dpi     = 2,
        Inherit = 3,
    }

    public enum AutoValidate
    {
        Disable                     = 0,
        EnablePreventFocusChange    = 1,
        EnableAllowFocusChange      = 2,
        /// <summary>
        /// Inherit sits at -1, outside the 0 to 2 range the three real modes use.
        /// </summary>
        Inherit                     = -1,
    }

    public enum BindingCompleteContext
    {
        ControlUpdate       = 0,
        DataSourceUpdate    = 1,
    }

    public enum BindingCompleteState
    {
        Success     = 0,
        DataError   = 1,
        Exception   = 2,
    }

    public enum BorderStyle
    {
        None        = 0,
        FixedSingle = 1,
        Fixed3D     = 2,
    }

    [Flags]
    public enum BoundsSpecified
    {
        X           = 1,
        Y           = 2,
        Width       = 4,
        Height      = 8,
        /// <summary>
        /// Location and Size are unions of single bits: Location = X | Y = 3, Size = Width | Height
        /// = 12, and All = 3 | 12 = 15.
        /// </summary>
        Location    = 3,
        Size        = 12,
        All         = 15,
        None        = 0,
    }

    public enum CheckState
    {
        Unchecked       = 0,
        Checked         = 1,
        Indeterminate   = 2,
    }

    public enum ColumnHeaderStyle
    {
        None            = 0,
        Nonclickable    = 1,
        Clickable       = 2,
    }

    public enum ComboBoxStyle
    {
        DropDown        = 1,
        DropDownList    = 2,
    }

    public enum ControlUpdateMode
    {
        OnPropertyChanged   = 0,
        Never               = 1,
    }

    public enum DataSourceUpdateMode
    {
        OnValidation        = 0,
        OnPropertyChanged   = 1,
        Never               = 2,
    }

    public enum DateTimePickerFormat
    {
        Long    = 1,
        Short   = 2,
        Time    = 4,
        Custom  = 8,
    }

    public enum Day
    {
        Monday      = 0,
        Tuesday     = 1,
        Wednesday   = 2,
        Thursday    = 3,
        Friday      = 4,
        Saturday    = 5,
        Sunday      = 6,
        /// <summary>
        /// Default (7) follows Sunday, so a check for 0 to 6 accepts the seven days and rejects
        /// Default.
        /// </summary>
        Default     = 7,
    }

    public enum DialogResult
    {
        None    = 0,
        OK      = 1,
        Cancel  = 2,
        Abort   = 3,
        Retry   = 4,
        Ignore  = 5,
        Yes     = 6,
        No      = 7,
    }

    public enum DockStyle
    {
        None    = 0,
        Top     = 1,
        Bottom  = 2,
        Left    = 3,
        Right   = 4,
        Fill    = 5,
    }

    public enum FormBorderStyle
    {
        None                = 0,
        FixedSingle         = 1,
        Fixed3D             = 2,
        FixedDialog         = 3,
        Sizable             = 4,
        FixedToolWindow     = 5,
        SizableToolWindow   = 6,
    }

    public enum FormWindowState
    {
        Normal      = 0,
        Maximized   = 2,
    }

    public enum HorizontalAlignment
    {
        Left    = 0,
        Right   = 1,
        Center  = 2,
    }

    public enum ItemActivation
    {
        Standard    = 0,
        OneClick    = 1,
        TwoClick    = 2,
    }

    /// <summary>
    /// A key code in the low word, modifier flags above it.
    /// </summary>
    [Flags]
    public enum Keys
    {
        None        = 0,
        LButton     = 0x01,
        RButton     = 0x02,
        Return      = 0x0D,
        /// <summary>
        /// Masking with KeyCode leaves the key alone: Control | Return is 0x0002000D, and
        /// 0x0002000D &amp; 0xFFFF gives 0x0D.
        /// </summary>
        KeyCode     = 0x0000FFFF,
        Shift       = 0x00010000,
        Control     = 0x00020000,
        Alt         = 0x00040000,
        /// <summary>
        /// 0xFFFF0000 is a uint literal above int.MaxValue, so unchecked is needed to reinterpret
        /// it as a negative int; masking with it keeps only modifier bits, e.g. 0x0002000D &amp;
        /// Modifiers = 0x00020000, which is Control.
        /// </summary>
        Modifiers   = unchecked((int)0xFFFF0000),
    }

    public enum MessageBoxButtons
    {
        OK                  = 0,
        OKCancel            = 1,
        AbortRetryIgnore    = 2,
        YesNoCancel         = 3,
        YesNo               = 4,
        RetryCancel         = 5,
    }

    public enum MessageBoxDefaultButton
    {
        /// <summary>
        /// Buttons use 0 to 5, icons 0x10 to 0x40 and default buttons 0 to 0x200, so one value of
        /// each can be ORed into one number without the fields overlapping, e.g. YesNo | Question |
        /// Button2 = 4 | 0x20 | 0x100 = 0x124.
        /// </summary>
        Button1 = 0,
        Button2 = 0x100,
        Button3 = 0x200,
    }

    public enum MessageBoxIcon
    {
        None        = 0,
        Hand        = 0x10,
        Question    = 0x20,
        Exclamation = 0x30,
        Asterisk    = 0x40,
    }

    [Flags]
    public enum MouseButtons
    {
        None    = 0,
        /// <summary>
        /// Left | Right gives 0x00300000 when both buttons are reported at once.
        /// </summary>
        Left    = 0x00100000,
        Right   = 0x00200000,
    }

    /// <summary>
    /// Cast to and from the track bar's native orientation.
    /// </summary>
    public enum Orientation
    {
        Horizontal  = 0,
        Vertical    = 1,
    }

    public enum PictureBoxSizeMode
    {
        Normal          = 0,
        StretchImage    = 1,
        CenterImage     = 3,
    }

    [Flags]
    public enum ScrollBars
    {
        None        = 0,
        Horizontal  = 1,
        Vertical    = 2,
        /// <summary>
        /// Both equals Horizontal | Vertical, so testing either bit with &amp; still succeeds when
        /// Both is set.
        /// </summary>
        Both        = 3,
    }

    /// <summary>
    /// Cast to and from the track bar's native tick style.
    /// </summary>
    public enum TickStyle
    {
        None        = 0,
        TopLeft     = 1,
        BottomRight = 2,
        /// <summary>
        /// Both equals TopLeft | BottomRight numerically, although this enum is not marked Flags.
        /// </summary>
        Both        = 3,
    }

    /// <summary>
    /// The native button style masked with 7.
    /// </summary>
    public enum ToolBarButtonStyle
    {
        /// <summary>
        /// All four styles fit within the three bits kept by the mask of 7.
        /// </summary>
        PushButton      = 1,
        ToggleButton    = 2,
        Separator       = 3,
        DropDownButton  = 4,
    }

    public enum TreeViewAction
    {
        Unknown     = 0,
        ByKeyboard  = 1,
        ByMouse     = 2,
        Collapse    = 3,
        Expand      = 4,
    }

    public enum View
    {
        LargeIcon   = 0,
        Details     = 1,
        SmallIcon   = 2,
        List        = 3,
    }

    /// <summary>
    /// The native browser's state, passed through as its number.
    /// </summary>
    public enum WebBrowserReadyState
    {
        Uninitialized   = 0,
        Loading         = 1,
        Loaded          = 2,
        Interactive     = 3,
        Complete        = 4,
    }
}
