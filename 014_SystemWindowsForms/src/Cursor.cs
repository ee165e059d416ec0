/*
 * Wraps a native cursor id and exposes the platform's current cursor through CURS. Reading it maps
 * the native id back onto the shared Cursors instances, and Hide and Show toggle the cursor's
 * visibility.
 */
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	public sealed class Cursor
	{
		private 	AGL_CURSORID				m_cursorid;

		internal Cursor(AGL_CURSORID cursorid)
		{
			m_cursorid = cursorid;
		}

		public static Cursor Current
		{
			get
			{
				PAL_ERROR ar;
				AGL_CURSORID cursorid;
				
				ar = CURS.Get(out cursorid);
				MISC.HandleAr(ar);

				// Only the wait id is recognized; every other native id reads back as the shared
				// default arrow instance.
				if (cursorid == AGL_CURSORID.WAIT)
				{
					return (Cursors.WaitCursor);
				}
				else
				{
					return (Cursors.Default);
				}
			}
			set
			{
				PAL_ERROR ar;

				if (value == null)
				{
					value = Cursors.Default;
				}
				ar = CURS.Set(value.m_cursorid);
				MISC.HandleAr(ar);
			}
		}

		public static void Hide()
		{
			PAL_ERROR ar;

			ar = CURS.Show(BOOL.FALSE);
			MISC.HandleAr(ar);
		}

		public static void Show()
		{
			PAL_ERROR ar;

			ar = CURS.Show(BOOL.TRUE);
			MISC.HandleAr(ar);
		}
	}
}
