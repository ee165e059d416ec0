/*
 * Hands out two shared Cursor instances, arrow and wait, each created on first access and returned
 * unchanged afterwards; Cursor.Current returns these same objects.
 */
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	public sealed class Cursors
	{
		internal static Cursor			g_cursDefault;

		internal static Cursor			g_cursWait;

		private Cursors()
		{
			g_cursDefault = null;
			g_cursWait = null;
		}

		public static Cursor Default
		{
			get
			{
				if (g_cursDefault == null)
				{
					g_cursDefault = new Cursor(AGL_CURSORID.ARROW);
				}
				return (g_cursDefault);
			}
		}

		public static Cursor WaitCursor
		{
			get
			{
				if (g_cursWait == null)
				{
					g_cursWait = new Cursor(AGL_CURSORID.WAIT);
				}
				return (g_cursWait);
			}
		}
	}
}
