using System;

namespace System.Windows.Forms
{
	//	 MonthCalendar

	/// <summary>
	/// A Win32 month calendar control.
	/// To create one, use the DLLs: COMCTL32.DLL and DLLCTL32/COREDLL.DLL.
	/// </summary>
	///
	/// <remarks>
	/// We derive from Control.
	/// </remarks>
	public class MonthCalendar : Control
	{


		//	 Constructors

		/// <summary>
		/// Create a MonthCalendar control.
		/// </summary>
		public MonthCalendar() : base(Microsoft.AGL.Forms.WNT.WNT_MONTHCALENDAR, 0u)
		{

			// We need to make sure that MinDate and MaxDate are the same as the minimum and maximum dates
			// of this culture.  The only reason we do this is for the same behavior as regular.NET.

			// Check that the min date of the calendar control (1753) is less than the minimum date
			// of the current culture.  COREWIN's calender only supports dates from 1753 on.
			DateTime dtMin = System.Globalization.CultureInfo.CurrentCulture.Calendar.MinSupportedDateTime;
			// The clamp applies only when the culture's earliest date is later than the 1753 floor
			// and the control's MinDate is still below it. A culture that reaches back further
			// leaves MinDate as the control set it.
			if (k_dtMinCalendarDate < dtMin && MinDate < dtMin)
			{
				MinDate = dtMin;
			}
		}


		//	 Overridden functions

		/// <summary>
		/// Process a method invoked from WnProc.
		/// </summary>
		internal override Microsoft.AGL.Common.PAL_ERROR WnProc(Microsoft.AGL.Forms.WM wm, int wParam, int lParam)
		{
			// ERROR_SUCCESS here means "not handled yet". Only that value lets a message fall
			// through to base.WnProc.
			Microsoft.AGL.Common.PAL_ERROR palErr = Microsoft.AGL.Common.PAL_ERROR.ERROR_SUCCESS;

			switch (wm)
			{
				// The handler reads the selection back from the control, so the event arguments
				// cost two more native calls. The message is then marked ERROR_PROCESSED so the
				// base handler never sees it.
				case Microsoft.AGL.Forms.WM.WM_MONTHCALENDAR_NOTIFYDATECHANGED:
					OnDateChanged(new DateRangeEventArgs(SelectionStart, SelectionEnd));
					palErr = Microsoft.AGL.Common.PAL_ERROR.ERROR_PROCESSED;
					break;

					default:
					break;
			}

			if (palErr == Microsoft.AGL.Common.PAL_ERROR.ERROR_SUCCESS)
				palErr = base.WnProc(wm, wParam, lParam);

			return palErr;
		}


		//	 Private

		/// <summary>
		/// Get info for the calendar.
		/// </summary>
		internal void _GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP mcinfop, out Microsoft.AGL.Forms.AGL_MCINFO mcinfo)
		{
			Microsoft.AGL.Common.PAL_ERROR palErr;
			
			// The op code given to the constructor selects which field MonthCalendarGetInfo fills.
			// No file time array is passed for single-value queries.
			mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(mcinfop);
			palErr = Microsoft.AGL.Forms.CTL.MonthCalendarGetInfo(m_hwn, ref mcinfo, null);

			Microsoft.AGL.Common.MISC.HandleAr(palErr);
		}

		/// <summary>
		/// Set info for the calendar.
		/// </summary>
		internal void _SetInfo(ref Microsoft.AGL.Forms.AGL_MCINFO mcinfo, long[] rgft)
		{
			Microsoft.AGL.Common.PAL_ERROR palErr;

			// rgft carries file times only for BOLDEDDATES. Every single-value property passes
			// null.
			palErr = Microsoft.AGL.Forms.CTL.MonthCalendarSetInfo(m_hwn, ref mcinfo, rgft);
			Microsoft.AGL.Common.MISC.HandleAr(palErr);
		}

		// Events
		/// <summary>
		/// Fired when the user selects a date range.
		/// </summary>
		public event DateRangeEventHandler DateChanged;
		/// <summary>
		/// The native calendar's earliest date. The constructor compares the culture's minimum
		/// against it.
		/// </summary>
		internal static DateTime k_dtMinCalendarDate = new DateTime(1753, 1, 1);

		/// <summary>
		/// Get and set the start of the current date selection.
		/// </summary>
		public DateTime SelectionStart
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.SELSTART, out mcinfo);
				// m_ft holds a file time as a long, so every date property converts in both
				// directions through MISCDate.
				return Microsoft.AGL.Forms.MISCDate.FileTimeToDate(mcinfo.m_ft);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.SELSTART);
				mcinfo.m_ft = Microsoft.AGL.Forms.MISCDate.DateToFileTime(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set the end of the current date selection.
		/// </summary>
		public DateTime SelectionEnd
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.SELEND, out mcinfo);
				return Microsoft.AGL.Forms.MISCDate.FileTimeToDate(mcinfo.m_ft);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.SELEND);
				mcinfo.m_ft = Microsoft.AGL.Forms.MISCDate.DateToFileTime(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set the maximum date for the month calendar.
		/// </summary>
		public DateTime MaxDate
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.MAXDATE, out mcinfo);
				return Microsoft.AGL.Forms.MISCDate.FileTimeToDate(mcinfo.m_ft);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.MAXDATE);
				mcinfo.m_ft = Microsoft.AGL.Forms.MISCDate.DateToFileTime(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set the mimimum date for the month calendar.
		/// </summary>
		public DateTime MinDate
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.MINDATE, out mcinfo);
				return Microsoft.AGL.Forms.MISCDate.FileTimeToDate(mcinfo.m_ft);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.MINDATE);
				mcinfo.m_ft = Microsoft.AGL.Forms.MISCDate.DateToFileTime(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set today's date according to the month calendar.
		/// </summary>
		public DateTime TodayDate
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.TODAYDATE, out mcinfo);
				return Microsoft.AGL.Forms.MISCDate.FileTimeToDate(mcinfo.m_ft);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.TODAYDATE);
				mcinfo.m_ft = Microsoft.AGL.Forms.MISCDate.DateToFileTime(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set the first day of the month calendar.
		/// </summary>
		public Day FirstDayOfWeek
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.FIRSTDAYOFWEEK, out mcinfo);
				// The native day number is cast straight to Day. Both sides must use the same
				// numbering.
				return (Day)mcinfo.m_nParam;
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.FIRSTDAYOFWEEK);
				mcinfo.m_nParam = (int)value;
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set if the empahsize today is shown.
		/// </summary>
		public bool ShowToday
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.SHOWTODAY, out mcinfo);
				return Microsoft.AGL.Common.MISC.FFromBool(mcinfo.m_fToday);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.SHOWTODAY);
				mcinfo.m_fToday = Microsoft.AGL.Common.MISC.BoolFromF(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set if today's date is circled
		/// </summary>
		public bool ShowTodayCircle
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.SHOWTODAYCIRCLE, out mcinfo);
				return Microsoft.AGL.Common.MISC.FFromBool(mcinfo.m_fTodayCircle);
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.SHOWTODAYCIRCLE);
				mcinfo.m_fTodayCircle = Microsoft.AGL.Common.MISC.BoolFromF(value);
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set the maximum number of days the user can select.
		/// </summary>
		public int MaxSelectionCount
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.MAXSELCOUNT, out mcinfo);
				return mcinfo.m_nParam;
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.MAXSELCOUNT);
				mcinfo.m_nParam = value;
				_SetInfo(ref mcinfo, null);
			}
		}
		/// <summary>
		/// Get and set the current bolded dates.
		/// </summary>
		public DateTime[] BoldedDates
		{
			get
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo;
				// The first query asks only for the count, so the file time array can be sized
				// before the second call.
				_GetInfo(Microsoft.AGL.Forms.AGL_MCINFO_OP.BOLDEDDATESCOUNT, out mcinfo);

				DateTime[] rgdt;
				long[] rgft;
				int iLoop;
				int cdt = mcinfo.m_nParam;

				// A negative count gives an empty array with no second native call. A count of
				// zero still makes the call with a zero-length buffer.
				if (0 <= cdt)
				{
					rgft = new long[cdt];
					// m_nParam still holds the count from the first call when the op is switched
					// to BOLDEDDATES, so the same struct describes the size of rgft.
					mcinfo.m_mcinfop = Microsoft.AGL.Forms.AGL_MCINFO_OP.BOLDEDDATES;
					Microsoft.AGL.Common.PAL_ERROR palErr = Microsoft.AGL.Forms.CTL.MonthCalendarGetInfo(m_hwn, ref mcinfo, rgft);

					Microsoft.AGL.Common.MISC.HandleAr(palErr);

					rgdt = new DateTime[cdt];
					for (iLoop = 0; iLoop < cdt; iLoop++)
					{
						rgdt[iLoop] = Microsoft.AGL.Forms.MISCDate.FileTimeToDate(rgft[iLoop]);
					}
				}
				else
				{
					rgdt = new DateTime[0];
				}

				return rgdt;
			}
			set
			{
				Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.BOLDEDDATES);
				long[] rgft;

				if (value != null)
				{
					// The count travels with the array. For example, three dates give m_nParam 3
					// and a three-element file time array.
					mcinfo.m_nParam = value.Length;

					int cdt = value.Length;

					rgft = new long[cdt];
					for (int iLoop = 0; iLoop < cdt; iLoop++)
					{
						rgft[iLoop] = Microsoft.AGL.Forms.MISCDate.DateToFileTime(value[iLoop]);
					}
				}
				else
				{
					// A null array is sent as count -1 with no buffer. An empty array is sent as
					// count 0 with a zero-length buffer.
					mcinfo.m_nParam = -1;
					rgft = null;
				}

				_SetInfo(ref mcinfo, rgft);
			}
		}

		/// <summary>
		/// Gets the display range.
		/// </summary>
		/// 
		/// <param name="visible">Whether the range returned should
		/// contain only visible dates, or all displayed dates.</param>
		///
		/// <returns>Selection range.</returns>
		public SelectionRange GetDisplayRange(bool visible)
		{
			Microsoft.AGL.Common.PAL_ERROR palErr;
			long[] rgft;

			Microsoft.AGL.Forms.AGL_MCINFO mcinfo = new Microsoft.AGL.Forms.AGL_MCINFO(Microsoft.AGL.Forms.AGL_MCINFO_OP.DISPLAYRANGE);
			// The native call fills two slots: index 0 receives the start of the range and index 1
			// the end.
			rgft = new long[2];
			mcinfo.m_fVisible = Microsoft.AGL.Common.MISC.BoolFromF(visible);

			palErr = Microsoft.AGL.Forms.CTL.MonthCalendarGetInfo(m_hwn, ref mcinfo, rgft);
			Microsoft.AGL.Common.MISC.HandleAr(palErr);

			return new SelectionRange(Microsoft.AGL.Forms.MISCDate.FileTimeToDate(rgft[0]),
									  Microsoft.AGL.Forms.MISCDate.FileTimeToDate(rgft[1]));
		}


		//	 Protected

		/// <summary>
		/// Raises the DateChanged event.
		/// </summary>
		/// <param name="e">The DateRangeEventArgs to send to the event.</param>
		protected virtual void OnDateChanged (DateRangeEventArgs e)
		{
			// With no handlers attached, the notification is dropped after being marked processed.
			if (DateChanged != null)
				DateChanged(this, e);
		}
	}
}
