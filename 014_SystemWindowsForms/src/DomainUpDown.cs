/*
 * An up-down control that steps through a list of items and shows the selected item's text. The
 * nested collection keeps the selected index on the same item as entries are inserted, replaced or
 * removed. Selection changes go through _SelectIndex, which updates Text and raises
 * SelectedItemChanged, and arrow notifications arriving in WnProc move the selection.
 */
using System;
using System.Collections;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	public class DomainUpDown : UpDownBase
	{
		public class DomainUpDownItemCollection : ArrayList
		{
			private		DomainUpDown		m_domud;

			internal DomainUpDownItemCollection(DomainUpDown domud)
			{
				m_domud = domud;
			}

			public override object this[int index]
			{
				get
				{
					return (base[index]);
				}
				set
				{
					base[index] = value;
					if (m_domud.SelectedIndex == index)
					{
						//force refresh of the selected item
						m_domud.m_idudicSel = -1;
						// _SelectIndex skips an index equal to the current one, so the reset to -1
						// just before makes it rewrite Text from the new value.
						m_domud._SelectIndex(index);
					}
				}
			}

			public override void RemoveAt(int item)
			{
				base.RemoveAt(item);
				//update selected index if it has been affected
				if (item < m_domud.m_idudicSel)
				{
					// Example: with item 3 selected, removing item 1 selects index 2, which is the
					// same item, and raises SelectedItemChanged again.
					m_domud._SelectIndex(m_domud.m_idudicSel - 1);
				}
				else if (item == m_domud.m_idudicSel)
				{
					// Removing the selected item leaves nothing selected; Text keeps the removed
					// item's text because _SelectIndex sets Text only for indexes of zero or more.
					m_domud._SelectIndex(-1);
				}
			}

			public override void Insert(int index, object value)
			{
				base.Insert(index, value);
				//keep the selected index on the same item
				if (index <= m_domud.m_idudicSel)
				{
					// The index is shifted directly, without _SelectIndex, so neither Text nor the
					// event changes; e.g. a selection of 2 becomes 3 after an insert at 0.
					m_domud.m_idudicSel++;
				}
			}

			public override void Clear()
			{
				base.Clear();
				m_domud._SelectIndex(-1);
			}
		}

		private		bool					m_fWrap;

		private		int						m_idudicSel;

		private		DomainUpDownItemCollection		m_dudic;

		private		EventHandler			m_evhSelectedItemChanged;

		public event EventHandler SelectedItemChanged
		{
		   [System.Runtime.CompilerServices.MethodImpl(
               System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    add { m_evhSelectedItemChanged = (EventHandler)Delegate.Combine(m_evhSelectedItemChanged, value); }
		   [System.Runtime.CompilerServices.MethodImpl(
               System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    remove { m_evhSelectedItemChanged = (EventHandler)Delegate.Remove(m_evhSelectedItemChanged, value); }
		}

		public DomainUpDown() : base(WNT.WNT_DOMAINUPDOWN)
		{
			m_fWrap = false;
			m_idudicSel = -1;
			m_dudic = null;
		}

		public DomainUpDownItemCollection Items
		{
			get
			{
				if (m_dudic == null)
				{
					m_dudic = new DomainUpDownItemCollection(this);
				}
				return (m_dudic);
			}
		}

		public int SelectedIndex
		{
			get
			{
				return (m_idudicSel);
			}
			set
			{
				// The valid range is -1 (no selection) to Count - 1, so an empty list accepts only
				// -1.
				if (value < -1 || value >= Items.Count)
				{
					throw (new ArgumentException());
				}
				if (value != m_idudicSel)
				{
					_SelectIndex(value);
				}
			}
		}

		public bool Wrap
		{
			get
			{
				return (m_fWrap);
			}
			set
			{
				m_fWrap = value;
			}
		}

		protected void OnSelectedItemChanged(object source, EventArgs e)
		{
			if (m_evhSelectedItemChanged != null)
				m_evhSelectedItemChanged(this, e);
		}

		internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
		{
			PAL_ERROR ar;

			ar = PAL_ERROR.NoError;
			switch (wm)
			{
			case WM.WM_UPDOWN_NOTIFYVALUECHANGED:
				// A positive wParam steps to the lower index and a negative one to the higher.
				// With nothing selected only the negative step acts, selecting index 0, and Wrap
				// moves index 0 to the last item and the last item to 0. This message is not
				// chained to the base, even when the list is empty.
				if (m_dudic != null && m_dudic.Count > 0)
				{
					if (wParam > 0) {
						if (m_idudicSel != -1)
						{
							if (m_idudicSel > 0)
							{
								_SelectIndex(m_idudicSel - 1);
							}
							else if (m_fWrap)
							{
								_SelectIndex(m_dudic.Count - 1);
							}
						}
					}
					else if (wParam < 0)
					{
						if (m_idudicSel < m_dudic.Count - 1)
						{
							_SelectIndex(m_idudicSel + 1);
						}
						else if (m_fWrap)
						{
							_SelectIndex(0);
						}
					}
				}
				ar = PAL_ERROR.DoNotChainEventProc;
				break;
			}
			if (ar == PAL_ERROR.NoError)
			{
				ar = base.WnProc(wm, wParam, lParam);
			}
			return (ar);
		}

		private void _SelectIndex(int index)
		{
			if (m_idudicSel != index)
			{
				m_idudicSel = index;
				if (m_idudicSel >= 0)
				{
					Text = m_dudic[m_idudicSel].ToString();
					OnSelectedItemChanged(this, new EventArgs());
				}
			}
		}
	}
}
