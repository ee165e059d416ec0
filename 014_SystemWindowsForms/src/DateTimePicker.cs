using System;
using System.Globalization;
using System.Drawing;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a Windows date and time picker control
    /// </summary>
    public class DateTimePicker : Control
    {
        /// <summary>Constructs a DateTimePicker object.</summary>
        /// <remarks>Default values of DateTimePicker are as follows,
        /// <blockquote><strong>
        /// DateTimePickerFormat = DateTimePickerFormat.Long <br/>
        /// BorderStyle = BorderStyle.FixedSingle<br/>
        /// ShowUpDown = false<br/>
        /// </strong></blockquote>
        /// </remarks>
        /// <seealso cref="Size"/>
        /// <seealso cref="Value"/>
        /// <seealso cref="Format"/>
        /// <seealso cref="ImeMode"/>
        public DateTimePicker() : base((WNT) WNT.WNT_DATETIMEPICKER, (uint)(AGL_CREATE) 0)
        {
            /* If the default min date lies before the current calendar's
             * minimum supported date, raise it to that minimum.
             */
            DateTime dtCalcMin = System.Globalization.CultureInfo.CurrentCulture.Calendar.MinSupportedDateTime;
            // Both checks are needed. The first tells whether the built-in minimum lies before
            // what the calendar supports. The second leaves alone a MinDate that the control
            // already reports as later.
            if (MonthCalendar.k_dtMinCalendarDate < dtCalcMin && MinDate < dtCalcMin)
                MinDate = dtCalcMin;
        }

        /// <summary>
        /// A value-change notification raises ValueChanged and then TextChanged, and is marked
        /// cancelled so the base handler never sees it. Every other message goes to the base class.
        /// </summary>
        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
        {
            PAL_ERROR palErr = PAL_ERROR.NOERROR;
            
            switch (wm)
            {
                case WM.WM_DATETIME_NOTIFYVALUECHANGED:
                    OnValueChanged(EventArgs.Empty);
                    OnTextChanged(EventArgs.Empty);
                    palErr = PAL_ERROR.ERROR_WNDPROC_CANCEL;
                    break;
            }
            
            if (palErr == PAL_ERROR.NOERROR)
                palErr = base.WnProc(wm,wParam,lParam);
            
            return palErr;
        }

        /// <summary>
        /// Nothing is retried on another thread here. Any error from the native call goes straight
        /// to HandleAr, and the null buffer means no string is fetched.
        /// </summary>
        internal void _GetInfo(AGL_DTPINFO_OP dtpinfop, out AGL_DTPINFO dtpinfo)
        {
            PAL_ERROR palErr;

            dtpinfo = new AGL_DTPINFO(dtpinfop);
            palErr = CTL.DateTimePickerGetInfo(
                m_hwn,
                ref dtpinfo,
                null
                );
            global::Microsoft.AGL.Common.MISC.HandleAr(palErr);
        }

        /// <summary>
        /// Callers in this class pass str only for CUSTOMFORMAT and null otherwise.
        /// </summary>
        internal void _SetInfo(
            ref AGL_DTPINFO dtpinfo,
            string str
            )
        {
            PAL_ERROR palErr;

            palErr = CTL.DateTimePickerSetInfo(m_hwn, ref dtpinfo, str);
            global::Microsoft.AGL.Common.MISC.HandleAr(palErr);
        }

        // Gets/Sets the up down control
        /// <summary>Gets or sets a value indicating whether the DateTimePicker have UpDown control.</summary>
        /// <value><strong>true</strong> if  UpDown control is used to adjust the value of the control otherwise <strong>false</strong>, the default.</value>
        public bool ShowUpDown
        {
            get
            {
                AGL_DTPINFO dtpinfo;

                _GetInfo(AGL_DTPINFO_OP.STYLE, out dtpinfo);
                return (dtpinfo.m_dtpstyle & AGL_DTPSTYLE.SHOWUPDOWN) != 0;
            }
            set
            {
                AGL_DTPINFO dtpinfo;

                // Read-modify-write. The current style is fetched first so the format bits and
                // other style bits survive the change.
                _GetInfo(AGL_DTPINFO_OP.STYLE, out dtpinfo);
                // Cleared and then set, so the bit ends up matching value whatever it was before.
                dtpinfo.m_dtpstyle &= ~AGL_DTPSTYLE.SHOWUPDOWN;

                if (value)
                    dtpinfo.m_dtpstyle |= AGL_DTPSTYLE.SHOWUPDOWN;

                _SetInfo(ref dtpinfo, null);
            }
        }

        // Gets/Sets the format string ("long","short","time" or "custom) from DtpFormat
        /// <summary>Gets or sets the format of the date and time displayed in the control.</summary>
        /// <value>One of the DateTimePickerFormat values. The default value is DateTimePickerFormat.Long.</value>
        /// <remarks>In Mac7 style, FORMATMASK is available.</remarks>
        public DateTimePickerFormat Format
        {
            get
            {
                AGL_DTPINFO dtpinfo;
                AGL_DTPSTYLE dtpstyle;
                DateTimePickerFormat dtpFormat;

                _GetInfo(AGL_DTPINFO_OP.STYLE, out dtpinfo);
                // Only the format bits are compared. Other style bits, such as SHOWUPDOWN, do not
                // affect the result.
                dtpstyle = (dtpinfo.m_dtpstyle & AGL_DTPSTYLE.FORMATMASK);

                switch (dtpstyle)
                {
                    case AGL_DTPSTYLE.SHORT:
                        dtpFormat = DateTimePickerFormat.Short;
                        break;
                    case AGL_DTPSTYLE.TIME:
                        dtpFormat = DateTimePickerFormat.Time;
                        break;
                    // The full mask value itself means Custom, which is why the setter writes
                    // FORMATMASK for Custom.
                    case AGL_DTPSTYLE.FORMATMASK:
                        dtpFormat = DateTimePickerFormat.Custom;
                        break;
                    // Any bit pattern not listed is reported as Long.
                    case AGL_DTPSTYLE.LONG:
                    default:
                        dtpFormat = DateTimePickerFormat.Long;
                        break;
                }
                return dtpFormat;
            }
            set
            {
                AGL_DTPINFO dtpinfo;

                _GetInfo(AGL_DTPINFO_OP.STYLE, out dtpinfo);
                // The mask is cleared first. An enum value outside the four cases leaves it
                // cleared, and that style is written back.
                dtpinfo.m_dtpstyle &= ~AGL_DTPSTYLE.FORMATMASK;

                switch (value)
                {
                    case DateTimePickerFormat.Long:
                        dtpinfo.m_dtpstyle |= AGL_DTPSTYLE.LONG;
                        break;
                    case DateTimePickerFormat.Short:
                        dtpinfo.m_dtpstyle |= AGL_DTPSTYLE.SHORT;
                        break;
                    case DateTimePickerFormat.Time:
                        dtpinfo.m_dtpstyle |= AGL_DTPSTYLE.TIME;
                        break;
                    case DateTimePickerFormat.Custom:
                        dtpinfo.m_dtpstyle |= AGL_DTPSTYLE.FORMATMASK;
                        break;
                }

                _SetInfo(ref dtpinfo, null);
            }
        }

        // Gets/Sets Value
        /// <summary>Gets or Sets the value assigned to the control.</summary>
        /// <value>A DateTime assigned to the control. The default is the MinSupportedDateTime of the current culture's default calendar.</value>
        public DateTime Value
        {
            get
            {
                AGL_DTPINFO dtpinfo;

                _GetInfo(AGL_DTPINFO_OP.VALUE, out dtpinfo);
                // Converted from the native file time. Value, MinDate and MaxDate all use the same
                // conversion pair.
                return MISCDate.FileTimeToDate(dtpinfo.m_ftDateTime);
            }
            set
            {
                AGL_DTPINFO dtpinfo = new AGL_DTPINFO(AGL_DTPINFO_OP.VALUE);

                // Only the value field is sent. It is not checked against MinDate or MaxDate here.
                dtpinfo.m_ftDateTime = MISCDate.DateToFileTime(value);
                _SetInfo(ref dtpinfo, null);
            }
        }

        // Gets/Sets the min date of the calendar
        /// <summary>Gets or sets the minimum date and time that can be selected in the control.</summary>
        /// <value>A DateTime that represents the minimum date and time. By default, this is MinSupportedDateTime of the current culture's default calendar.</value>
        public DateTime MinDate
        {
            get
            {
                AGL_DTPINFO dtpinfo;

                _GetInfo(AGL_DTPINFO_OP.MINDATE, out dtpinfo);
                return MISCDate.FileTimeToDate(dtpinfo.m_ftDateTime);
            }
            set
            {
                AGL_DTPINFO dtpinfo = new AGL_DTPINFO(AGL_DTPINFO_OP.MINDATE);

                dtpinfo.m_ftDateTime = MISCDate.DateToFileTime(value);
                _SetInfo(ref dtpinfo, null);
            }
        }

        /// <summary>Gets or sets the maximum date and time that can be selected in the control.</summary>
        /// <value>A DateTime that represents the maximum date and time. By default, this is MaxSupportedDateTime of the current culture's default calendar.</value>
        public DateTime MaxDate
        {
            get
            {
                AGL_DTPINFO dtpinfo;

                _GetInfo(AGL_DTPINFO_OP.MAXDATE, out dtpinfo);
                return MISCDate.FileTimeToDate(dtpinfo.m_ftDateTime);
            }
            set
            {
                AGL_DTPINFO dtpinfo = new AGL_DTPINFO(AGL_DTPINFO_OP.MAXDATE);

                dtpinfo.m_ftDateTime = MISCDate.DateToFileTime(value);
                _SetInfo(ref dtpinfo, null);
            }
        }

        // Gets/Sets the custom format
        /// <summary>Gets or sets the custom date/time format string.</summary>
        /// <value>A string that represents the custom date/time format. The default, is null.</value>
        /// <remarks><p>Setting this property to null will reset the default format</p></remarks>
        public String CustomFormat
        {
            get
            {
                AGL_DTPINFO pdtpinfo;
                char[] chCustomFormat;
                PAL_ERROR palErr;

                _GetInfo(AGL_DTPINFO_OP.CUSTOMFORMATLEN, out pdtpinfo);
                // A negative length makes the getter return null. A length of zero gives an empty
                // string.
                if (pdtpinfo.m_cchCustomFormat >= 0)
                {
                    // Sized from the first call. The second call fills it with the format text.
                    chCustomFormat = new char[pdtpinfo.m_cchCustomFormat];
                    // The same struct is reused with its operation switched, so the length just
                    // read goes with the request.
                    pdtpinfo.m_dtpinfop = AGL_DTPINFO_OP.CUSTOMFORMAT;
                    palErr = CTL.DateTimePickerGetInfo(m_hwn, ref pdtpinfo, chCustomFormat);
                    global::Microsoft.AGL.Common.MISC.HandleAr(palErr);
                    return new String(chCustomFormat);
                }
                return null;
            }
            set
            {
                AGL_DTPINFO dtpinfo = new AGL_DTPINFO(AGL_DTPINFO_OP.CUSTOMFORMAT);

                // The length must match the string passed to _SetInfo. Null is sent as -1,
                // matching the getter, which treats a negative length as null.
                if (value != null)
                    dtpinfo.m_cchCustomFormat = value.Length;
                else
                    dtpinfo.m_cchCustomFormat = -1; // So that we do not copy the string

                _SetInfo(ref dtpinfo, value);
            }
        }

        // Get/Set the fonts, height, width
        /// <summary>Gets or sets the font of the text displayed by the control.</summary>
        /// <value>The Font to apply to the text displayed by the control. The default is the value of the DefaultFont property except when the control is in Mac7 style.</value>
        public Font CalendarFont
        {
            get
            {
                AGL_DTPINFO dtpinfo;

                _GetInfo(AGL_DTPINFO_OP.CALFONT, out dtpinfo);
                // Each read wraps the native font handle in a new Font object.
                return Font.FromHtx(dtpinfo.m_htxCalFont);
            }
            set
            {
                AGL_DTPINFO dtpinfo = new AGL_DTPINFO(AGL_DTPINFO_OP.CALFONT);

                // Null is sent as IntPtr.Zero.
                dtpinfo.m_htxCalFont = (value != null) ? value.m_htx : IntPtr.Zero;
                _SetInfo(ref dtpinfo, null);
            }
        }

        private EventHandler m_evValueChanged;

        /// <summary>Called to execute when an event (ValueChanged) is fired.</summary>
        /// <event cref="ValueChanged">Occurs when the Value property is changed.</event>
        /// <remarks>
        /// <p>(<strong>Note: </strong>If sub-classing, you should call
        /// the base implementation so that other listeners are properly notified.)</p></remarks>
        /// <example>IDZ://CODE_SAMPLE[ValueChangedEventHandler]</example>
        public event EventHandler ValueChanged
        {
            add { m_evValueChanged += value; }
            remove { m_evValueChanged -= value; }
        }

        /// <summary>Occurs when the Value property is changed.</summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        /// <seealso cref="ValueChanged"/>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // An override that skips this base call stops every ValueChanged subscriber.
            if (m_evValueChanged != null) m_evValueChanged(this,e);
        }
    }

    /// <summary>Argument used for MonthCalendar.DateChanged, MonthCalendar.DateSelected, MonthCalendar.DateRepaintChanged</summary>
    /// <seealso cref="MonthCalendar.DateSelected"/>
    /// <seealso cref="MonthCalendar.DateRepaintChanged"/>
    /// <seealso cref="MonthCalendar.DateChanged"/>
    public class DateRangeEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly and set once by the constructor. Start is not checked against end, so a
        /// reversed range is passed on as given.
        /// </summary>
        private readonly DateTime m_dtStart;
        private readonly DateTime m_dtEnd;
   
        /// <summary>Constructs a DateRangeEventArgs object.</summary>
        /// <param name="start">[in] Start of the DateTime range.</param>
        /// <param name="end">[in] End of the DateTime range.</param>
        public DateRangeEventArgs (DateTime start, DateTime end)
        {
            m_dtStart = start;
            m_dtEnd = end;
        }
        
        /// <summary>Gets the selected first time of the MonthCalendar control</summary>
        /// <value>DateTime that represents the start date of the control.</value>
        public DateTime Start
        {
            get { return m_dtStart; }
        }

        /// <summary>Gets the selected last time of the MonthCalendar control</summary>
        /// <value>DateTime that represents the end date of the control.</value>
        public DateTime End
        {
            get { return m_dtEnd; }
        }
    }
}
