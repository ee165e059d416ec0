/*
 * Models list-view rows, their cells and column headers, which keep values locally until attached
 * to a ListView and then send changes to the native control through the ListView's ntv methods.
 * Each ListViewItem owns a sub-item collection. Once the owning item is in a ListView, each
 * sub-item writes its text edits into its native cell. Setting Parent on an item or header flips
 * the parented flags. The collection's Actualize writes stored sub-items into the control, and
 * Deactualize orphans them. Inserts and removals renumber later sub-items and rewrite shifted
 * cells so native indexes match list positions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
public class
ListViewItem : ICloneable
{

public class
ListViewSubItem
{
/// <summary>
/// True only when the sub-item has an owner item that itself belongs to a ListView; every write to
/// the native control is gated on it.
/// </summary>
internal bool m_fParented;
private ListViewItem	m_lvi;	// null means orphan
/// <summary>
/// Kept equal to the sub-item's position in its owner's collection by Insert and RemoveAt.
/// </summary>
internal int		m_iSubItem;
internal string		m_Text;

public
ListViewSubItem()
{
	m_Text = String.Empty;
}

public string
Text
{
	get
	{
		return m_Text;
	}
	set
	{
		m_Text = value;
		// The local text is always updated, so text set on a detached item is the value Actualize
		// writes later.
		if (m_fParented)
			m_lvi.SetSubItemText(m_iSubItem, value);
	}
}

internal ListViewItem
Parent
{
	get
	{
		return m_lvi;
	}
	set
	{
		m_lvi = value;
		// An owner item that is not yet in a ListView leaves the sub-item unparented.
		if (m_lvi != null && m_lvi.Parent != null)
			m_fParented = true;
		else
			m_fParented = false;
	}
}

/// <summary>
/// Index 0 is the item's own label cell, which already exists natively, so only its text is set;
/// higher indexes insert a new native sub-item. Any failure clears Parent, and with it m_fParented,
/// so the check below throws; a sub-item that was never parented also ends in that throw.
/// </summary>
internal void
Actualize(int index)
{
	try
	{
		if (m_fParented)
			if (index > 0)
				m_lvi.InsertSubItem(index, m_Text);
			else
				m_lvi.SetSubItemText(index, m_Text);
		m_iSubItem = index;
	}
	catch
	{
		Parent = null;
	}
	if (! m_fParented)
		throw new ArgumentOutOfRangeException("index");
}

} // ListViewSubItem

public class
ListViewSubItemCollection
: IList
{
internal ListViewItem m_lvi;	// circular reference
internal ArrayList m_rllvsi;

internal
ListViewSubItemCollection(ListViewItem owner)
{
	m_lvi = owner;
	m_rllvsi = new ArrayList();
}

public ListViewItem.ListViewSubItem
this[int index]
{
	get
	{
		return (ListViewItem.ListViewSubItem)m_rllvsi[index];
	}
	set
	{
		// An out-of-range index is ignored silently. Replacement is remove then insert, so the old
		// sub-item is orphaned and the new one is numbered and written like any insert.
		if (index < 0 || index >= m_rllvsi.Count)
			return;
		this.RemoveAt(index);
		this.Insert(index, value);
	}
}

object IList.this[int index]
{
	get
	{
		return this[index];
	}
	set
	{
		// A null value also fails the is test and throws.
		if (value is ListViewItem.ListViewSubItem == false)
			throw new ArgumentException("value");
		this[index] = (ListViewItem.ListViewSubItem)value;
	}
}

public int Count
{
	get
	{
		return m_rllvsi.Count;
	}
}

bool ICollection.IsSynchronized
{
	get
	{
		return false;
	}
}

object ICollection.SyncRoot
{
	get
	{
		return this;
	}
}

public ListViewItem.ListViewSubItem
Add(ListViewItem.ListViewSubItem listViewSubItem)
{
	Insert(m_rllvsi.Count, listViewSubItem);
	return listViewSubItem;
}

public ListViewItem.ListViewSubItem
Add(string text)
{
	ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
	lvsi.Text = text;
	return this.Add(lvsi);
}

int IList.Add(object value)
{
	Add((ListViewItem.ListViewSubItem)value);
	// Add always appends, so the new item sits at the last index.
	return m_rllvsi.Count-1;
}

public void
Clear()
{
	// Removes from the front Count times, shifting each time: with three sub-items, three
	// RemoveAt(0) calls empty the list. The empty sub-item added afterwards keeps a label cell for
	// Text to read.
	for (int i = 0, c = m_rllvsi.Count; i < c; i++)
		RemoveAt(0);
	Add(String.Empty);
}

public bool
Contains(ListViewItem.ListViewSubItem listViewSubItem)
{
	return m_rllvsi.Contains(listViewSubItem);
}

bool IList.Contains(object value)
{
	return this.Contains((ListViewItem.ListViewSubItem)value);
}

public int
IndexOf(ListViewItem.ListViewSubItem listViewSubItem)
{
	return m_rllvsi.IndexOf(listViewSubItem);
}

int IList.IndexOf(object value)
{
	return this.IndexOf((ListViewItem.ListViewSubItem)value);
}

public void
Insert(int index, ListViewItem.ListViewSubItem listViewSubItem)
{
	// A sub-item already owned by any item, parented or not, is rejected, so one sub-item cannot
	// sit in two collections.
	if (listViewSubItem == null || listViewSubItem.Parent != null)
		throw new ArgumentException();
	m_rllvsi.Insert(index, listViewSubItem);
	listViewSubItem.m_iSubItem = index;
	listViewSubItem.Parent = m_lvi;
	if (m_lvi.Parent != null)
		listViewSubItem.Actualize(index);

	// Indexes must remain valid, so update the indexes
	for (int c = m_rllvsi.Count, i = index+1; i < c; i++)
	{
		((ListViewItem.ListViewSubItem)m_rllvsi[i]).m_iSubItem = i;
		// Every sub-item after the insert point has moved up by one, so its index and native cell
		// are rewritten. Inserting X at 1 into [A,B,C] gives [A,X,B,C]: X is actualized at 1, then
		// cells 2 and 3 get B and C.
		if (m_lvi.Parent != null)
			m_lvi.SetSubItemText(i, ((ListViewItem.ListViewSubItem)m_rllvsi[i]).m_Text);
	}
}

internal void
Actualize()
{
	if (m_lvi.Parent != null)
	{
		// Writes no more sub-items than there are columns: with four sub-items and two columns
		// only 0 and 1 reach the control. With no column collection nothing is written.
		int ci = m_rllvsi.Count;
		ListView.ColumnHeaderCollection lvch = m_lvi.m_lv.m_chc;
		if (lvch != null)
		{
			int cch = lvch.m_rlch.Count;
			for (int i = 0, c = Math.Min(ci, cch); i < c; i++)
			{
				// Parent is set again first so m_fParented is recomputed now that the owner item
				// has a ListView.
				this[i].Parent = m_lvi;
				this[i].Actualize(i);
			}
		}
	}
}

internal void
Deactualize()
{
	// Sub-items stay in the list but become orphans, so later text edits stay local.
	for (int c = m_rllvsi.Count, i = 0; i < c; i++)
		this[i].Parent = null;
}

void IList.Insert(int index, object value)
{
	this.Insert(index, (ListViewItem.ListViewSubItem)value);
}

public void
Remove(ListViewItem.ListViewSubItem listViewSubItem)
{
	int i = m_rllvsi.IndexOf(listViewSubItem);
	if (i != -1)
		RemoveAt(i);
}

void IList.Remove(object value)
{
	this.Remove((ListViewItem.ListViewSubItem)value);
}

public void
RemoveAt(int index)
{
	// A bad index throws from ArrayList before anything changes.
	ListViewItem.ListViewSubItem lvsi = (ListViewItem.ListViewSubItem)m_rllvsi[index];
	m_rllvsi.RemoveAt(index);
	lvsi.Parent = null;

	// Indexes must remain valid, so update the indexes
	bool fParented = (m_lvi.Parent != null);
	int c = m_rllvsi.Count;
	for (int i = index; i < c; i++)
	{
		lvsi = (ListViewItem.ListViewSubItem)m_rllvsi[i];
		lvsi.m_iSubItem = i;
		if (fParented)
			m_lvi.SetSubItemText(i, lvsi.m_Text);
	}
	if (fParented)
		m_lvi.SetSubItemText(c, "");
}

void ICollection.CopyTo(Array array, int index)
{
	m_rllvsi.CopyTo(array, index);
}

public IEnumerator
GetEnumerator()
{
	return m_rllvsi.GetEnumerator();
}

bool IList.IsFixedSize
{
	get
	{
		return false;
	}
}

public bool IsReadOnly
{
	get
	{
		return false;
	}
}
} // ListViewSubItemCollection

/// <summary>
/// True while the item belongs to a ListView.
/// </summary>
private bool m_fParented;
internal ListView m_lv;
internal ListViewItem.ListViewSubItemCollection m_lvsic;
internal AGL_LVITEM_MASK m_mask;
/// <summary>
/// Stays -1 until the item is placed in a ListView.
/// </summary>
internal int m_iItem;
internal int m_iImage;
internal bool m_fChecked;
internal object m_objTag;
/// <summary>
/// Color.Empty means inherit: the getters fall back to the ListView's color, then to the system
/// color.
/// </summary>
internal Color m_clrFore;
internal Color m_clrBack;

public
ListViewItem()
{
	m_mask = AGL_LVITEM_MASK.TEXT | AGL_LVITEM_MASK.IMAGE;
	m_iItem = -1;
	m_iImage = -1;
	// Every item starts with sub-item 0 as its label.
	SubItems.Add(String.Empty);
}

public
ListViewItem(string text)
{
	m_mask = AGL_LVITEM_MASK.TEXT | AGL_LVITEM_MASK.IMAGE;
	m_iItem = -1;
	m_iImage = -1;
	SubItems.Add(text);
}

public
ListViewItem(string[] items)
{
	m_mask = AGL_LVITEM_MASK.TEXT | AGL_LVITEM_MASK.IMAGE;
	m_iItem = -1;
	m_iImage = -1;
	// An empty array leaves no sub-items; Text copes with that, reading as empty and adding one on
	// set.
	foreach (string text in items)
		SubItems.Add(text);
}

/// <summary>
/// Later sub-items are copied as new objects because Insert rejects owned ones. The color getters
/// return effective colors, so cloning a parented item stores the ListView's colors explicitly in
/// the clone. The clone is unparented, so its Index stays -1.
/// </summary>
public virtual object
Clone()
{
	ListViewItem lvi = new ListViewItem(this.Text);
	for (int i = 1; i < SubItems.Count; i++)
	{
		ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
		lvsi.Text = SubItems[i].Text;
		lvi.SubItems.Add(lvsi);
	}
	lvi.BackColor = this.BackColor;
	lvi.Checked = this.Checked;
	lvi.ForeColor = this.ForeColor;
	lvi.ImageIndex = this.ImageIndex;
	lvi.Tag = this.Tag;
	return lvi;
}

public int
Index
{
	get
	{
		return m_iItem;
	}
}

public bool
Focused
{
	get
	{
		// Focus is read from and written to the native control only; an unparented item reads
		// false and ignores the setter.
		if (m_fParented == true)
		{
			AGL_LVITEM lvi = new AGL_LVITEM(this);
			lvi.m_mask = AGL_LVITEM_MASK.STATE;
			lvi.m_stateMask = AGL_LVITEM_STATEMASK.FOCUSED;
			lvi = m_lv.ntvGetItem(lvi);
			return (lvi.m_state & AGL_LVITEM_STATEMASK.FOCUSED) != 0;
		}
		return false;
	}
	set
	{
		if (m_fParented == true)
		{
			AGL_LVITEM lvi = new AGL_LVITEM(this);
			lvi.m_mask = AGL_LVITEM_MASK.STATE;
			lvi.m_stateMask = AGL_LVITEM_STATEMASK.FOCUSED;
			lvi.m_state = value ? AGL_LVITEM_STATEMASK.FOCUSED : 0;
			m_lv.ntvSetItem(lvi);
		}
	}
}

public bool
Selected
{
	get
	{
		if (m_fParented == true)
		{
			AGL_LVITEM lvi = new AGL_LVITEM(this);
			lvi.m_mask = AGL_LVITEM_MASK.STATE;
			lvi.m_stateMask = AGL_LVITEM_STATEMASK.SELECTED;
			lvi = m_lv.ntvGetItem(lvi);
			return (lvi.m_state & AGL_LVITEM_STATEMASK.SELECTED) != 0;
		}
		return false;
	}
	set
	{
		if (m_fParented == true)
		{
			AGL_LVITEM lvi = new AGL_LVITEM(this);
			lvi.m_mask = AGL_LVITEM_MASK.STATE;
			lvi.m_stateMask = AGL_LVITEM_STATEMASK.SELECTED;
			lvi.m_state = value ? AGL_LVITEM_STATEMASK.SELECTED : 0;
			m_lv.ntvSetItem(lvi);
			// The ListView is also told the item's index after the native state changes.
			m_lv.UpdateSelectedIndex(m_iItem);
		}
	}
}

public Color ForeColor
{
	get
	{
		Color c;
		if (m_clrFore != Color.Empty)
			c = m_clrFore;
		else if (m_fParented)
			c = m_lv.ForeColor;
		else
			c = SystemColors.WindowText;
		return c;
	}
	set
	{
		m_clrFore = value;
		if (m_fParented)
			m_lv.ntvSetItemColor(m_iItem, true, value);
	}
}

public Color BackColor
{
	get
	{
		Color c;
		if (m_clrBack != Color.Empty)
			c = m_clrBack;
		else if (m_fParented)
			c = m_lv.BackColor;
		else
			c = SystemColors.Window;
		return c;
	}
	set
	{
		m_clrBack = value;
		if (m_fParented)
			m_lv.ntvSetItemColor(m_iItem, false, value);
	}
}

public int
ImageIndex
{
	get
	{
		// When parented, the native image index is read back; otherwise the value stored by the
		// setter is returned.
		if (m_fParented)
		{
			AGL_LVITEM lvi = new AGL_LVITEM(this);
			lvi.m_mask = AGL_LVITEM_MASK.IMAGE;
			lvi = m_lv.ntvGetItem(lvi);
			return lvi.m_iImage;
		}
		else
			return m_iImage;
	}
	set
	{
		m_iImage = value;
		if (m_fParented)
			m_lv.ntvSetItemImage(m_iItem, m_iImage);
	}
}

public bool
Checked
{
	get
	{
		// The native check state is read only when check boxes are shown, and it is cached into
		// m_fChecked.
		if (m_fParented && m_lv.m_fCheckBoxes)
			m_fChecked = m_lv.ntvGetCheckState(m_iItem);

		return m_fChecked;
	}
	set 
	{
		m_fChecked = value;
		if (m_fParented)
			m_lv.ntvSetCheckState(m_iItem, m_fChecked);
	}
}

public string
Text
{
	get
	{
		if (this.SubItems.Count == 0)
			return String.Empty;
		return this.SubItems[0].Text;
	}
	set
	{
		if (this.SubItems.Count == 0)
			this.SubItems.Add(value);
		else
			this.SubItems[0].Text = value;
	}
}

public ListView
ListView
{
	get
	{
		return m_lv;
	}
}

public ListViewSubItemCollection
SubItems
{
	get
	{
		if (m_lvsic == null)
			m_lvsic = new ListViewItem.ListViewSubItemCollection(this);
		return m_lvsic;
	}
}

public object
Tag
{
	get
	{
		return m_objTag;
	}
	set
	{
		m_objTag = value;
	}
}

internal ListView
Parent
{
	get
	{
		return m_lv;
	}
	set
	{
		// Only the flags of existing sub-items change here; their stored text reaches the control
		// through the collection's Actualize.
		m_lv = value;
		m_fParented = (m_lv != null);
		if (m_lvsic != null)
		{
			for (int i = 0, c = m_lvsic.Count; i < c; i++)
				m_lvsic[i].m_fParented = m_fParented;
		}
	}
}

internal string
GetSubItemText(int iSubItem)
{
	// Needs m_lv set, meaning the item is parented.
	return m_lv.ntvGetText(true, m_iItem, iSubItem);
}

internal void
SetSubItemText(int iSubItem, string text)
{
	m_lv.ntvSetText(true, m_iItem, iSubItem, text);
}

internal void
InsertSubItem(int iSubItem, string text)
{
	AGL_LVITEM lvi;
	lvi = new AGL_LVITEM();
	// The record carries only the text field, addressed by item and sub-item index.
	lvi.m_mask = AGL_LVITEM_MASK.TEXT;
	lvi.m_iItem = m_iItem;
	lvi.m_iSubItem = iSubItem;
	m_lv.ntvInsertItem(lvi, text);
}
} // ListViewItem

public class
ColumnHeader : System.ComponentModel.Component
{
private bool m_fParented;
private ListView m_lv;
internal AGL_LVCOLUMN_MASK m_mask;
internal int m_iColumn;
internal int m_iWidth;
internal string m_Text;
internal HorizontalAlignment m_TextAlign;

public
ColumnHeader()
{
	m_mask = AGL_LVCOLUMN_MASK.TEXT | AGL_LVCOLUMN_MASK.FMT | AGL_LVCOLUMN_MASK.WIDTH | AGL_LVCOLUMN_MASK.SUBITEM;
	// -2 is one of the two negative values the Width setter passes to native autosizing, so a
	// newly attached header autosizes by default.
	m_iWidth = -2;
	m_Text = String.Empty;
}

public string
Text
{
	get
	{
		if (m_fParented)
		{
			return m_lv.ntvGetText(false, m_iColumn, 0);
		}
		return m_Text;
	}
	set
	{
		m_Text = value;
		if (m_fParented)
			m_lv.ntvSetText(false, m_iColumn, 0, value);
	}
}

public HorizontalAlignment
TextAlign
{
	get
	{
		if (m_fParented)
		{
			return m_lv.ntvGetColumnHeaderAlignment(m_iColumn);
		}
		return m_TextAlign;
	}
	set
	{
		m_TextAlign = value;
		if (m_fParented)
		{
			// Column 0 is forced to Left when parented. The mask is then narrowed so ntvSetColumn
			// applies only the format.
			if (m_iColumn == 0)
				m_TextAlign = HorizontalAlignment.Left;
			m_mask = AGL_LVCOLUMN_MASK.FMT;
			m_lv.ntvSetColumn(new AGL_LVCOLUMN(this), m_Text);
		}
	}
}

public int
Width
{
	get
	{
		if (m_fParented)
		{
			return m_lv.ntvGetColumnHeaderWidth(m_iColumn);
		}
		return m_iWidth;
	}
	set
	{
		m_iWidth = value;
		if (m_fParented)
		{
			// Non-negative widths are set directly. -1 and -2 go to native autosizing. Other
			// negatives are stored but never applied.
			if (value >= 0)
			{
				m_mask = AGL_LVCOLUMN_MASK.WIDTH;
				m_lv.ntvSetColumn(new AGL_LVCOLUMN(this), m_Text);
				return;
			}
			switch (value)
			{
			case -2: // fall through
			case -1:
				break;
			default:
				return;
			}

			PAL_ERROR pe = CTL.ListViewAutosizeColumn(
				m_lv.m_hwn,
				m_iColumn,
				(AGL_LVCOLSIZEMETHOD)value);
			// Native errors from autosizing are passed to MISC.HandleAr.
			MISC.HandleAr(pe);
		}
	}
}

internal ListView
Parent
{
	get
	{
		return m_lv;
	}
	set
	{
		m_lv = value;
		m_fParented = (m_lv != null);
		if (m_fParented)
		{
			// Stored text, alignment and width are replayed in that order. Each setter overwrites
			// m_mask, so it ends as whatever Width last left it.
			this.Text = m_Text;
			TextAlign = m_TextAlign;
			Width = m_iWidth;
		}
	}
}
} // ColumnHeader

public class
ColumnClickEventArgs : EventArgs
{
private int m_iColumn;

public
ColumnClickEventArgs(int column)
{
	m_iColumn = column;
}

public int
Column
{
	get
	{
		return m_iColumn;
	}
}
} // ColumnClickEventArgs

public class
ItemCheckEventArgs : EventArgs
{
private int m_iIndex;
/// <summary>
/// NewValue is the only writable member of these event arguments.
/// </summary>
private CheckState m_newCheckValue;
private CheckState m_CurrentValue;

public
ItemCheckEventArgs(int index, CheckState newCheckValue, CheckState currentValue)
{
	m_iIndex = index;
	m_newCheckValue = newCheckValue;
	m_CurrentValue = currentValue;
}

public CheckState CurrentValue
{
	 get
	 {
		 return m_CurrentValue;
	 }
}

public CheckState NewValue
{
	get
	{
		return m_newCheckValue;
	}
	set
	{
		m_newCheckValue = value;
	}
}

public int Index
{
	get
	{
		return m_iIndex;
	}
}
} // ItemCheckEventArgs

} // namespace System.Windows.Forms
