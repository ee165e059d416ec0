/*
 * A check box whose style flags and check state are read and written through native CTL calls on
 * its window handle. When the native layer reports that marshaling is required, each accessor
 * retries itself through Invoke, finding the accessor again by its method name. The native
 * value-changed notification raises CheckStateChanged.
 */
using System;
using System.Reflection;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	/// <summary>
	/// Summary description for PAL_CheckBox.
	/// </summary>
	public class CheckBox : ButtonBase
	{
		// Events
		public event EventHandler CheckStateChanged;

		public CheckBox() : base(Microsoft.AGL.Forms.WNT.WNT_CHECKBOX, 1u)
		{
		}

		#region Message handling

		internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
		{
			PAL_ERROR	armResult = PAL_ERROR.NO_ERROR;

			switch (wm)
			{
				case WM.WM_CHECKBOX_NOTIFYVALUECHANGED:
					// armResult stays NO_ERROR here, so this message still reaches the base WnProc
					// after the event is raised.
					OnCheckStateChanged(EventArgs.Empty);
					break;
			}

			// Call base class to generate events and process messages
			if (armResult == PAL_ERROR.NO_ERROR)
			{
				armResult = base.WnProc(wm, wParam, lParam);
			}

			return armResult;
		}

		#endregion

		#region Internal properties

		private AGL_CHECKSTYLE _GetStyle()
		{
			PAL_ERROR	ar;
			AGL_CHECKSTYLE	dwStyle;

			ar = CTL.CheckBoxGetStyle(this.m_hwn, out dwStyle);
			if (PAL_ERROR.PAL_E_INVOKE_MARSHALING_REQD == ar && CoercionInvokeRequired)
			{
				// The method is located again by this name string, so renaming _GetStyle breaks
				// the marshaled retry.
				return (AGL_CHECKSTYLE)Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(CheckBox), this, "_GetStyle", (BindingFlags)(BindingFlags.NonPublic | BindingFlags.Instance), null);
			}
			MISC.HandleAr(ar);

			return dwStyle;
		}

		private void _SetStyle(AGL_CHECKSTYLE dwStyle, bool fOn)
		{
			PAL_ERROR	ar;
			AGL_CHECKSTYLE	dwCurStyle;

			ar = CTL.CheckBoxGetStyle(this.m_hwn, out dwCurStyle);
			// This is a read-modify-write that changes only the given bits; for example, clearing
			// AUTO keeps TRISTATE as it was. A failed read skips the write and goes straight to
			// HandleAr.
			if (ar >= 0)
			{
				if (fOn)
				{
					dwCurStyle |= dwStyle;
				}
				else
				{
					dwCurStyle &= ~dwStyle;
				}
				ar = CTL.CheckBoxSetStyle(this.m_hwn, dwCurStyle);
			}
			MISC.HandleAr(ar);
		}

		#endregion

		#region Public properties

		public bool AutoCheck
		{
			get { return (_GetStyle() & AGL_CHECKSTYLE.AUTO) != 0; }
			set { _SetStyle(AGL_CHECKSTYLE.AUTO, value); }
		}

		public bool ThreeState
		{
			get { return (_GetStyle() & AGL_CHECKSTYLE.TRISTATE) != 0; }
			set { _SetStyle(AGL_CHECKSTYLE.TRISTATE, value); }
		}

		public bool Checked
		{
			// Indeterminate counts as checked, because anything other than Unchecked returns true.
			get { return (this.CheckState != CheckState.Unchecked); }
			set { this.CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		public CheckState CheckState
		{
			get
			{
				PAL_ERROR	ar;
				int			i;

				ar = CTL.BaseButtonGetValue(this.m_hwn, out i);
				if (PAL_ERROR.PAL_E_INVOKE_MARSHALING_REQD == ar && CoercionInvokeRequired)
				{
					return (CheckState)Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(CheckBox), this, "get_CheckState", (BindingFlags)(BindingFlags.Public | BindingFlags.Instance), null);
				}
				MISC.HandleAr(ar);

				return (CheckState)i;
			}
			set 
			{
				PAL_ERROR	ar = CTL.BaseButtonSetValue(this.m_hwn, (int)value);
				// On the marshaled path HandleAr is not called here; the invoked setter checks its
				// own result on the owning thread.
				if (PAL_ERROR.PAL_E_INVOKE_MARSHALING_REQD == ar && CoercionInvokeRequired)
				{
					Invoke(new MethodCallerHandler(MethodCaller.Call), typeof(CheckBox), this, "set_CheckState", (BindingFlags)(BindingFlags.Public | BindingFlags.Instance), new object[] { value });
				}
				else
				{
					MISC.HandleAr(ar);
				}
			}
		}

		#endregion

		#region Event handling

		protected virtual void OnCheckStateChanged(EventArgs e)
		{
			if (CheckStateChanged != null)
			{
				CheckStateChanged(this, e);
			}
		}

		#endregion
	}
}
