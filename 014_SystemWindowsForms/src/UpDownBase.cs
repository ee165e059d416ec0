/*
 * Base for up-down controls that reads and writes native control settings through CTL, using an
 * AGL_UPDOWNINFO whose bit mask selects the fields, as ReadOnly does. When the native call reports
 * CannotMakeOutsideRequest and CoercionInvokeRequired is true, the call is repeated through
 * Invoke, which runs the same method again by reflection.
 */
using System.Reflection;
using Microsoft.AGL.Forms;
using Microsoft.AGL.Common;

namespace System.Windows.Forms
{
	public abstract class UpDownBase : ContainerControl
	{
		internal UpDownBase(WNT wnt) : base(wnt)
		{
		}

		internal void _GetInfo(AGL_UPDOWNINFO_GRBIT grbit,
				out AGL_UPDOWNINFO updowninfo)
		{
			PAL_ERROR ar;

			updowninfo = new AGL_UPDOWNINFO(grbit);
			// Any other result, success included, goes to MISC.HandleAr.
			ar = CTL.UpDownGetInfo(m_hwn, ref updowninfo);
			//redo request on gui thread if wrong thread error occurs
			if (((int)unchecked(PAL_ERROR.CannotMakeOutsideRequest)) == (int)ar
					&& CoercionInvokeRequired)
			{
				object[] aoT;

				aoT = new object[2] {grbit, null};
				Invoke(new MethodCallerHandler(MethodCaller.Call),
						new object[5] {typeof(UpDownBase),
						this, "_GetInfo", BindingFlags.NonPublic
						| BindingFlags.Instance, aoT});
				// The out value is read back from the second slot of the argument array passed to
				// the reflective call.
				updowninfo = (AGL_UPDOWNINFO)aoT[1];
			}
			else
				MISC.HandleAr(ar);
		}

		internal void _SetInfo(ref AGL_UPDOWNINFO updowninfo)
		{
			PAL_ERROR ar;

			ar = CTL.UpDownSetInfo(m_hwn, ref updowninfo);
			//redo request on gui thread if wrong thread error occurs
			if (((int)unchecked(PAL_ERROR.CannotMakeOutsideRequest)) == (int)ar
					&& CoercionInvokeRequired)
			{
				Invoke(new MethodCallerHandler(MethodCaller.Call),
						new object[5] {typeof(UpDownBase),
						this, "_SetInfo", BindingFlags.NonPublic
						| BindingFlags.Instance, new object[1] {updowninfo}});
			}
			else
				MISC.HandleAr(ar);
		}

		public bool ReadOnly
		{
			get
			{
				AGL_UPDOWNINFO updowninfo;
	
				_GetInfo(AGL_UPDOWNINFO_GRBIT.BITF_READONLY, out updowninfo);
				return (updowninfo.m_fReadOnly);
			}
			set
			{
				AGL_UPDOWNINFO updowninfo;
	
				updowninfo = new AGL_UPDOWNINFO(
						AGL_UPDOWNINFO_GRBIT.BITF_READONLY);
				updowninfo.m_fReadOnly = value;
				_SetInfo(ref updowninfo);
			}
		}

		/// <summary>
		/// Always reports false, and assigned values are discarded.
		/// </summary>
		public override bool AutoScroll
		{
			get
			{
				//ignore nop property
				return (false);
			}
			set
			{
				//ignore nop property
			}
		}
	}
}
