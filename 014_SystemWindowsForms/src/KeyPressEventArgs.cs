/*
 * Holds the typed character and a Handled flag; its fields are internal, so library code can set
 * them directly.
 */
using System;

namespace System.Windows.Forms
{
	public class KeyPressEventArgs: EventArgs
	{
		internal char m_ch;
		internal bool m_fHandled;

		public KeyPressEventArgs(char keyChar)
		{
			m_ch = keyChar;
		}

		public char KeyChar
		{
			get
			{
				return m_ch;
			}
		}

		public bool Handled
		{
			get
			{
				return m_fHandled;
			}
			set
			{
				m_fHandled = value;
			}
		}
	}
}
