/*
 * Wraps a Keys value and derives the key code, modifiers and modifier flags from it by masking.
 * For example, Keys.Control | Keys.A gives KeyCode A, KeyValue 65 and Control true.
 */
using System;

namespace System.Windows.Forms 
{
	public class KeyEventArgs : EventArgs
	{
		Keys m_keyData;
		bool m_fHandled;
		public KeyEventArgs(Keys keyData)
		{
			m_keyData = keyData;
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
		
		public Keys KeyCode
		{
			get
			{
				return Keys.KeyCode & m_keyData;
			}
		}
        
		public int KeyValue
		{
			get
			{
				// Keeps the low 16 bits, which drops the modifier flags.
				return 0x0000ffff & (int)m_keyData;
			}
		}
		
		public Keys KeyData
		{
			get
			{
				return m_keyData;
			}
		}
		
		public Keys Modifiers
		{
			get
			{
				return m_keyData & Keys.Modifiers;
			}
		}
        
		public virtual bool Shift
		{
			get
			{
				return ((m_keyData & Keys.Shift) != 0);
			}
		}
		
		public virtual bool Alt
		{
			get
			{
				return ((m_keyData & Keys.Alt) != 0);
			}
		}
        
		public bool Control
		{
			get
			{
				return ((m_keyData & Keys.Control) != 0);
			}
		}
	}
}
