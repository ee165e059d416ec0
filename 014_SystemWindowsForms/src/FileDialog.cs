/*
 * Reads and writes the settings of a native open/save dialog through its handle. The string
 * properties share _GetInfo and _SetInfo, each selecting one field with a single AGL_OPENSAVEINFO
 * bit, while FilterIndex calls the native layer directly. Dispose releases the native dialog.
 */
using System;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	public abstract class FileDialog : CommonDialog
	{
		internal FileDialog()
		{
		}

		//===================================================================
		// Propagate dispose call to controller object
		//===================================================================
		protected override void Dispose(bool disposing)
		{
			IntPtr hdlg;

			// The handle is zeroed before the destroy, so a second Dispose finds zero and skips
			// the native call.
			if (m_hdlg != IntPtr.Zero)
			{
				hdlg = m_hdlg;
				m_hdlg = IntPtr.Zero;
				DLG.OpenSaveDestroy(hdlg);
			}
			base.Dispose(disposing);
		}

		private string _GetInfo(AGL_OPENSAVEINFO_GRBIT grbit)
		{
			PAL_ERROR ar;
			AGL_OPENSAVEINFO opensaveinfo;
			int cch;
			char[] ach;
			string str;

			str = null;
			cch = 0;
			opensaveinfo = new AGL_OPENSAVEINFO(grbit);
			//get buffer size
			ar = DLG.OpenSaveGetInfo(m_hdlg, null,
					ref cch, ref opensaveinfo);
			// A non-negative result counts as success. The first call passes no buffer to learn
			// the length in cch, and the second fills a buffer of exactly that many chars. If
			// either call fails, str stays null and the error code is handed to MISC.HandleAr.
			if (((int)ar) >= 0)
			{
				ach = new char[cch];
				ar = DLG.OpenSaveGetInfo(m_hdlg, ach,
						ref cch, ref opensaveinfo);
				if (((int)ar) >= 0)
				{
					str = new string(ach);
				}
			}
			MISC.HandleAr(ar);

			return (str);
		}

		private void _SetInfo(string str, ref AGL_OPENSAVEINFO opensaveinfo)
		{
			PAL_ERROR ar;

			// A null string is sent with a length of 0.
			ar = DLG.OpenSaveSetInfo(m_hdlg, str,
					str == null ? 0 : str.Length, ref opensaveinfo);
			MISC.HandleAr(ar);
		}

		public string InitialDirectory
		{
			get
			{
				return (_GetInfo(AGL_OPENSAVEINFO_GRBIT.BITF_INITIALDIR));
			}
			set
			{
				AGL_OPENSAVEINFO opensaveinfo;

				opensaveinfo = new AGL_OPENSAVEINFO(
						AGL_OPENSAVEINFO_GRBIT.BITF_INITIALDIR);
				_SetInfo(value, ref opensaveinfo);
			}
		}

		public string FileName
		{
			get
			{
				return (_GetInfo(AGL_OPENSAVEINFO_GRBIT.BITF_FILENAME));
			}
			set
			{
				AGL_OPENSAVEINFO opensaveinfo;

				opensaveinfo = new AGL_OPENSAVEINFO(
						AGL_OPENSAVEINFO_GRBIT.BITF_FILENAME);
				_SetInfo(value, ref opensaveinfo);
			}
		}

		public string Filter
		{
			get
			{
				return (_GetInfo(AGL_OPENSAVEINFO_GRBIT.BITF_FILTER));
			}
			set
			{
				AGL_OPENSAVEINFO opensaveinfo;

				opensaveinfo = new AGL_OPENSAVEINFO(
						AGL_OPENSAVEINFO_GRBIT.BITF_FILTER);
				_SetInfo(value, ref opensaveinfo);
			}
		}

		public int FilterIndex
		{
			get
			{
				PAL_ERROR ar;
				int idfltr;

				ar = DLG.OpenSaveGetFilterIndex(m_hdlg, out idfltr);
				MISC.HandleAr(ar);

				return (idfltr);
			}
			set
			{
				PAL_ERROR ar;

				ar = DLG.OpenSaveSetFilterIndex(m_hdlg, value);
				MISC.HandleAr(ar);
			}
		}
	}
}
