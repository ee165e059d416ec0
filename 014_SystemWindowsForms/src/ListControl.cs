/*
 * Base for list controls that bind to an IList or IListSource through a CurrencyManager taken from
 * the BindingContext. Setting DataSource, setting DisplayMember or getting a new binding context
 * all go through _SetDataBinding. That method swaps the manager's ItemChanged and PositionChanged
 * subscriptions, checks the display member against the item properties and refills the items
 * through SetItemsCore. Item text and selected values are read by property lookup in
 * FilterItemOnProperty. m_fChangingSelection stops the SelectedValue setter's own index change
 * from raising SelectedValueChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Microsoft.AGL.Forms;
using Microsoft.AGL.Common;

namespace System.Windows.Forms
{
	/// <summary>
	/// Summary description for PAL_ListControl.
	/// </summary>
	public abstract class ListControl : Control
	{
		#region Events

		public event EventHandler DataSourceChanged;
		public event EventHandler DisplayMemberChanged;

		public event EventHandler SelectedValueChanged;

		#endregion

		#region Internal member variables

		internal object					m_datasrc;
		internal BindingMemberInfo		m_bdginfoDisplay;
		internal BindingMemberInfo		m_bdginfoValue;
		/// <summary>
		/// Manager for the current source. It is null when there is no source, no binding context,
		/// or the source is DBNull.
		/// </summary>
		internal CurrencyManager		m_datamgr;

		/// <summary>
		/// True only while the SelectedValue setter assigns SelectedIndex.
		/// </summary>
		internal bool					m_fChangingSelection;

		#endregion

		#region Constructor

		internal ListControl(Microsoft.AGL.Forms.WNT wnt) : base(wnt)
		{
			m_datasrc = null;
			m_datamgr = null;
			m_fChangingSelection = false;
		}

		#endregion

		#region Abstract members

		public abstract int SelectedIndex { get; set; }

		protected abstract void SetItemsCore(IList items);

		#endregion

		#region Methods

		internal string _GetText(IList list)
		{
			string	strOut;

			if (this.SelectedIndex != -1)
			{
				strOut = GetItemText(list[this.SelectedIndex]);
			}
			else
			{
				strOut = String.Empty;
			}

			return strOut;
		}

		internal void _SetText(IEnumerable enu, string strIn)
		{
			if (strIn == null)
			{
				// A null text clears the selection, except on a ListBox when the compat major
				// version is not 1, where nothing changes.
				if (!(this is ListBox) || AppDomain.CompatVersion.Major == 1)
				{
					SelectedIndex = -1;
					return;
				}
			}
			else
			{
				int	i = 0;
				
				foreach (object item in enu)
				{
					// The match is case-insensitive in the current culture. The first matching
					// item wins, and no match leaves the selection as it was.
					if (0 == String.Compare(strIn, GetItemText(item), true, System.Globalization.CultureInfo.CurrentCulture))
					{
						this.SelectedIndex = i;
						return;
					}
					i++;
				}
			}
		}

		#endregion

		#region Event handling

		protected virtual void OnSelectedIndexChanged(EventArgs e) 
		{
			if (!m_fChangingSelection)
			{
				OnSelectedValueChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnSelectedValueChanged(EventArgs e)
		{
			if (SelectedValueChanged != null)
			{
				SelectedValueChanged(this, e);
			}
		}

		#endregion

		#region Public properties and methods

		public object DataSource
		{
			get { return m_datasrc; }
			set 
			{
				// Any other non-null type is rejected before the binding is touched.
				if (value != null && !(value is IList) && !(value is IListSource))
				{
					throw new Exception();
				}
				if (m_datasrc != value)
				{
					try 
					{
						_SetDataBinding(value, m_bdginfoDisplay, false);
					} 
					catch (Exception) 
					{
						// If binding fails, the display member is cleared, which runs
						// _SetDataBinding again through the DisplayMember setter.
						this.DisplayMember = "";
					}
					if (value == null) 
					{
						this.DisplayMember = "";
					}
				}
			}
		}

		public string DisplayMember
		{
			get { return m_bdginfoDisplay.BindingMember; }
			set
			{
				BindingMemberInfo	bdginfo = m_bdginfoDisplay;
				if (!m_bdginfoDisplay.BindingMember.Equals(value))
				{
					try 
					{
						_SetDataBinding(m_datasrc, new BindingMemberInfo(value), false);
					} 
					catch (Exception) 
					{
						// Only the display member info is restored. A manager already swapped
						// inside _SetDataBinding stays swapped.
						m_bdginfoDisplay = bdginfo;
					}
				}
			}
		}

		public string ValueMember
		{
			get { return m_bdginfoValue.BindingMember; }
			set
			{
				if (value == null)
				{
					value = "";
				}
				BindingMemberInfo	bdgvalue = new BindingMemberInfo(value);
				if (!bdgvalue.Equals(m_bdginfoValue))
				{
					// With no display member, the value member becomes the display binding, so the
					// items show the value field.
					if (m_bdginfoDisplay.BindingMember.Length == 0) 
					{
						_SetDataBinding(m_datasrc, bdgvalue, false);
					}
					// An unknown field throws before m_bdginfoValue changes, so the old value
					// member is kept.
					if (m_datamgr != null && value.Length != 0 && !_BindingMemberInfoInDataManager(bdgvalue))
					{
						throw new ArgumentException();
					}
					m_bdginfoValue = bdgvalue;
					OnSelectedValueChanged(EventArgs.Empty);
				}
			}
		}

		private void _SetDataBinding(object newDataSource, BindingMemberInfo newDisplayMember, bool fForceRebind)
		{
			bool			dataSourceChanged = this.m_datasrc != newDataSource;
			bool			displayMemberChanged = !this.m_bdginfoDisplay.BindingMember.Equals(newDisplayMember.BindingMember);

			if (dataSourceChanged || displayMemberChanged || fForceRebind) 
			{
				CurrencyManager	curman = null;
				
				// The manager is looked up by source together with the display member's path, so
				// one source with different paths can yield different managers.
				if (newDataSource != null && this.BindingContext != null && newDataSource != Convert.DBNull) 
				{
					curman = (CurrencyManager)this.BindingContext[newDataSource, newDisplayMember.BindingPath];
				}
				this.m_datasrc = newDataSource;
				this.m_bdginfoDisplay = newDisplayMember;
				// The old manager is unhooked before the new one is hooked, so the handlers never
				// listen to two managers at once.
				if (this.m_datamgr != curman) 
				{
					if (m_datamgr != null) 
					{
						m_datamgr.ItemChanged -= new ItemChangedEventHandler(_ItemChangedHandler);
						m_datamgr.PositionChanged -= new EventHandler(_PositionChangedHandler);
					}
					m_datamgr = curman;
					if (m_datamgr != null) 
					{
						m_datamgr.ItemChanged += new ItemChangedEventHandler(_ItemChangedHandler);
						m_datamgr.PositionChanged += new EventHandler(_PositionChangedHandler);
					}
				}
				if (m_datamgr != null) 
				{
					// Validation runs after m_datasrc and m_bdginfoDisplay are stored. A throw
					// here leaves the new values in place and skips the change events below.
					if ((displayMemberChanged || dataSourceChanged) && !"".Equals(this.m_bdginfoDisplay.BindingMember) && !this._BindingMemberInfoInDataManager(this.m_bdginfoDisplay))
					{
						throw new ArgumentException();
					}
				}
				if (m_datamgr != null) 
				{
					if (displayMemberChanged || dataSourceChanged || fForceRebind) 
					{
						// Index -1 asks _ItemChangedHandler for a full refill and a selection
						// sync.
						this._ItemChangedHandler(this.m_datamgr, new ItemChangedEventArgs(-1));
					}
				}
			}
			if (dataSourceChanged)
			{
				OnDataSourceChanged(EventArgs.Empty);
			}
			if (displayMemberChanged)
			{
				OnDisplayMemberChanged(EventArgs.Empty);
			}
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			// The rebind is forced because a new context may supply a different manager even
			// though the source and display member are unchanged.
			_SetDataBinding(m_datasrc, m_bdginfoDisplay, true);
			base.OnBindingContextChanged(e);
		}

		private bool _BindingMemberInfoInDataManager(BindingMemberInfo bdginfo)
		{
			bool			fBindingMemberInfoInDataManager	= false;

			if (m_datamgr != null)
			{
				PropertyDescriptorCollection	propdesc		= m_datamgr.GetItemProperties();
				int								n				= propdesc.Count;

				for (int i=0; i<n; i++)
				{
					// List-typed properties are skipped, and names are compared exactly against
					// BindingField.
					if (!(typeof(IList).IsAssignableFrom(propdesc[i].PropertyType)) && propdesc[i].Name.Equals(bdginfo.BindingField))
					{
						fBindingMemberInfoInDataManager = true;
						break;
					}
				}
			}

			return fBindingMemberInfoInDataManager;
		}

		private void _ItemChangedHandler(object sender, ItemChangedEventArgs e)
		{
			if (m_datamgr != null) 
			{
				// An index of -1 reloads every item and moves the selection to the manager's
				// Position. Any other index replaces just that item.
				if (e.Index == -1) 
				{
					SetItemsCore(m_datamgr.List);
					SelectedIndex = m_datamgr.Position;
				} 
				else
				{
					SetItemCore(e.Index, m_datamgr.List[e.Index]);
				}
			}
		}

		private void _PositionChangedHandler(object sender, EventArgs e)
		{
			if (m_datamgr != null) 
			{
				SelectedIndex = m_datamgr.Position;
			}
		}

		/// <summary>
		/// This does nothing here, so single-item changes are ignored unless a subclass overrides
		/// it.
		/// </summary>
		protected virtual void SetItemCore(int index, object value)
		{
		}

		protected virtual void OnDataSourceChanged(EventArgs e) 
		{
			if (this.DataSourceChanged != null) 
			{
				this.DataSourceChanged(this, e);
			}
		}

		protected virtual void OnDisplayMemberChanged(EventArgs e) 
		{
			if (this.DisplayMemberChanged != null) 
			{
				this.DisplayMemberChanged(this, e);
			}
		}

		protected CurrencyManager DataManager 
		{
			get { return m_datamgr; }
		}

		public string GetItemText(object item) 
		{
			item = FilterItemOnProperty(item, m_bdginfoDisplay.BindingField);
			if (item == null)
			{
				return "";
			}
			return item.ToString();
		}

		protected object FilterItemOnProperty(object item, string field) 
		{
			// An empty field returns the item itself. For example, field "name" on an item with a
			// Name property returns that property's value, because Find ignores case.
			if (item != null && field.Length > 0) 
			{
				try
				{
 					PropertyDescriptor	propdesc;
					if (m_datamgr != null)
					{
						// With a manager, the properties come from the manager's item properties
						// rather than from the item instance.
						propdesc = m_datamgr.GetItemProperties().Find(field, true);
					}
					else 
					{
						propdesc = TypeDescriptor.GetProperties(item).Find(field, true);
					}
					if (propdesc != null)
					{
						item = propdesc.GetValue(item);
					}
				}
				catch (Exception)
				{
				}
			}
			// Lookup or read failures are swallowed, and the item is returned unchanged.
			return item;
		}

		public object SelectedValue
		{
			get 
			{
				object	value = null;
				// The value is null when nothing is selected or there is no manager.
				if (this.SelectedIndex != -1 && m_datamgr != null) 
				{
					object	item	= m_datamgr.List[this.SelectedIndex];
					value = this.FilterItemOnProperty(item, m_bdginfoValue.BindingField);
				}
				return value;
			}
			set
			{
				if (m_datamgr != null) 
				{
					string	valueMember = m_bdginfoValue.BindingMember;
					// Setting a value requires a ValueMember. Without a manager, the setter does
					// nothing.
					if (valueMember.Equals(string.Empty)) 
					{
						throw new Exception();
					}
					PropertyDescriptorCollection	props = m_datamgr.GetItemProperties();
					PropertyDescriptor				prop = props.Find(valueMember, true);
					if (value == null)
					{
						throw new ArgumentNullException();
					}
					int index = -1;
					// IBindingList.Find is used when the list supports searching. Otherwise each
					// item's value field is compared with Equals, and the first match wins.
					if ((prop != null) && (m_datamgr.List is IBindingList) && ((IBindingList)m_datamgr.List).SupportsSearching) 
					{
						index = ((IBindingList)m_datamgr.List).Find(prop, value);

					} 
					else 
					{
						object itemVal;
						for (int i = 0; i < m_datamgr.List.Count; i++) 
						{
							itemVal = this.FilterItemOnProperty(m_datamgr.List[i], m_bdginfoValue.BindingField);
							if (value.Equals(itemVal)) 
							{
								index = i;
								break;
							}
						}
					}
					// No match leaves index at -1, which clears the selection. The flag stops
					// OnSelectedIndexChanged from raising SelectedValueChanged during this change.
					this.m_fChangingSelection = true;
					this.SelectedIndex = index;
					this.m_fChangingSelection = false;
				}
			}
		}
		#endregion
	}
}
