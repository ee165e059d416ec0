/*
 * Keeps a managed tree of menu items in step with native menu entries created through ML. While
 * the owning menu is parented, meaning its native entries exist, inserting or removing an item
 * also builds or destroys that item's native subtree. The parent switches between a leaf entry and
 * a submenu entry as it gains its first child or loses its last. ProcessMnuProc maps click and
 * popup notifications back to items by native handle, and ContextMenu builds its native tree while
 * it is shown and then destroys it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms
{
	public abstract class Menu : System.ComponentModel.Component
	{
		public class MenuItemCollection : IList
		{
			internal 	Menu			m_mnu;

			/// <summary>
			/// Child items in the same order as their native entries; native insert positions are
			/// taken from this list.
			/// </summary>
			internal	ArrayList		m_rlmnue;

			internal	MenuItemCollection(Menu mnu)
			{
				m_mnu = mnu;
				m_rlmnue = new ArrayList();
			}

			public virtual MenuItem this[int index]
			{
				get
				{
					return ((MenuItem)(m_rlmnue[index]));
				}
			}

			object IList.this[int index]
			{
				get
				{
					return (this[index]);
				}
				set
				{
					throw (new NotSupportedException());
				}
			}

			public int Count
			{
				get
				{
					return (m_rlmnue.Count);
				}
			}

			public virtual int Add(MenuItem menuItem)
			{
				Insert(m_rlmnue.Count, menuItem);

				return (m_rlmnue.Count - 1);
			}

			int IList.Add(object value)
			{
				return (Add((MenuItem)value));
			}

			public virtual void Clear()
			{
				int iT;
				int cT;

				// The count is taken once because each RemoveAt(0) shrinks the list; going through
				// RemoveAt also tears down the native entries.
				cT = m_rlmnue.Count;
				for (iT = 0; iT < cT; iT++)
				{
					RemoveAt(0);
				}
			}

			public bool Contains(MenuItem menuItem)
			{
				return (m_rlmnue.Contains(menuItem));
			}

			bool IList.Contains(object value)
			{
				return (Contains((MenuItem)value));
			}

			public int IndexOf(MenuItem menuItem)
			{
				return (m_rlmnue.IndexOf(menuItem));
			}

			int IList.IndexOf(object value)
			{
				return (IndexOf((MenuItem)value));
			}

			private void Insert(int index, MenuItem mnue)
			{
				MenuItem mnueParent;
				PAL_ERROR ar;

				// An item is rejected when it is null, when it was created on a thread other than
				// the caller's, or when it already has a parent.
				if (mnue == null || mnue.m_thread != Thread.CurrentThread
						|| mnue.m_mnuParent != null)
				{
					throw (new ArgumentException());
				}
				m_rlmnue.Insert(index, mnue);
				mnue.m_mnuParent = m_mnu;
				// Without a parented owner, only the managed list and the parent link change.
				if (m_mnu.m_fParented == true)
				{
					if (m_mnu is MenuItem)
					{
						mnueParent = (MenuItem)m_mnu;
						//convert empty submenuentry into endmenuentry
						if (mnueParent.m_mntThis == MNT.MNT_ENDMENUENTRY
								&& mnueParent.m_mnuecol.Count == 1)
						{
							mnueParent.m_mnuParent.m_mnuecol.IndexOf(
									mnueParent);
							ar = ML.DeleteEntry(mnueParent.m_hmnu);
							MISC.HandleAr(ar);
							mnueParent.m_mnuParent._CreateMenu(
									mnueParent, MNT.MNT_SUBMENUENTRY);
						}
					}
					mnue._BuildMenuTree(m_mnu);
				}
			}

			void IList.Insert(int index, object value)
			{
				Insert(index, (MenuItem)value);
			}

			public virtual void Remove(MenuItem menuItem)
			{
				int i;

				i = m_rlmnue.IndexOf(menuItem);
				if (i != -1)
				{
					RemoveAt(i);
				}
			}

			void IList.Remove(object value)
			{
				Remove((MenuItem)value);
			}

			public virtual void RemoveAt(int index)
			{
				MenuItem mnue;
				PAL_ERROR ar;

				mnue = (MenuItem)m_rlmnue[index];
				m_rlmnue.RemoveAt(index);
				mnue.m_mnuParent = null;
				//handle menu object model updates first
				if (m_mnu.m_fParented == true)
				{
					MenuItem mnueParent;

					ar = ML.DeleteEntry(mnue.m_hmnu);
					//ignoring error is ok because item may already be destroyed
					mnue._DestroyMenuTree();
					//convert empty submenuentry into endmenuentry
					if (((int)ar) >= 0 && m_mnu is MenuItem)
					{
						mnueParent = (MenuItem)m_mnu;
						// When the last child is gone, the parent's submenu entry is deleted and
						// recreated as a leaf entry in the same place. This happens only if
						// deleting the child's entry succeeded.
						if (mnueParent.m_mntThis == MNT.MNT_SUBMENUENTRY
								&& mnueParent.m_mnuecol.Count == 0)
						{
							mnueParent.m_mnuParent.m_mnuecol.IndexOf(
									mnueParent);
							ML.DeleteEntry(mnueParent.m_hmnu);
							mnueParent.m_mnuParent._CreateMenu(
									mnueParent, MNT.MNT_ENDMENUENTRY);
						}
					}
					// The child's delete result is reported only after the tree teardown and the
					// conversion have run.
					MISC.HandleAr(ar);
				}
			}

			public void CopyTo(Array array, int index)
			{
				m_rlmnue.CopyTo(array, index);
			}

			public IEnumerator GetEnumerator()
			{
				return (m_rlmnue.GetEnumerator());
			}

			public bool IsReadOnly
			{
				get
				{
					return (false);
				}
			}

			object ICollection.SyncRoot
			{
				get
				{
					return (this);
				}
			}

			bool ICollection.IsSynchronized
			{
				get
				{
					return (false);
				}
			}

			bool IList.IsFixedSize
			{
				get
				{
					return (false);
				}
			}
		}

		internal	MenuItemCollection	m_mnuecol;
		
		/// <summary>
		/// Native entry handle; it is zero while no native entry exists, and _DestroyMenuTree sets
		/// it back to zero.
		/// </summary>
		internal	IntPtr				m_hmnu;

		/// <summary>
		/// Creating thread; Insert accepts an item only when the caller is on the item's own
		/// creating thread.
		/// </summary>
		internal	Thread				m_thread;

		/// <summary>
		/// True while native entries exist for this menu; it decides whether collection changes
		/// touch the native menu.
		/// </summary>
		internal	bool				m_fParented;

		internal Menu()
		{
			m_mnuecol = new MenuItemCollection(this);

			m_thread = Thread.CurrentThread;
		}

		internal MenuItem _MenuItemFromHmnu(IntPtr hmnu)
		{
			MenuItem mnueFound = null;

			// Depth-first search: each item is compared first, then its subtree, before the next
			// sibling is tried. The result is null when no item holds the handle.
			foreach (MenuItem mnueT in m_mnuecol)
			{
				if (mnueT.m_hmnu == hmnu)
				{
					mnueFound = mnueT;
					break;
				}

				//search submenu entries
				if (mnueT.m_mnuecol.Count > 0)
				{
					mnueFound = mnueT._MenuItemFromHmnu(hmnu);
					if (mnueFound != null)
					{
						break;
					}
				}
			}

			return (mnueFound);
		}

		/// <summary>
		/// Children are destroyed before their parent. Clearing the handle and m_fParented lets a
		/// later build start from scratch; an item that is no longer in its parent's list also
		/// loses its parent link.
		/// </summary>
		internal void _DestroyMenuTree()
		{
			IntPtr			hmnu;

			//destroy children first
			foreach (MenuItem mnueT in m_mnuecol)
			{
				mnueT._DestroyMenuTree();
			}
			//destroy menu entry
			hmnu = m_hmnu;
			if (hmnu != IntPtr.Zero)
			{
				ML.Destroy(hmnu);
			}
			//clean up OM
			m_hmnu = IntPtr.Zero;
			m_fParented = false;
			if (this is MenuItem && ((MenuItem)this).m_mnuParent != null
					&& !((MenuItem)this).m_mnuParent.m_mnuecol.Contains(
					(MenuItem)this))
			{
				((MenuItem)this).m_mnuParent = null;
			}
		}

		internal void _BuildMenuTree(Menu mnuParent)
		{
			MenuItem mnueT;

			// The cast requires the receiver to be a MenuItem. No native entry is made for this
			// item when the parent's handle is zero. Text "-" gives a separator entry even if the
			// item has children; otherwise an item with children becomes a submenu entry and one
			// without becomes a leaf entry.
			mnueT = (MenuItem)((Menu)this);
			//if has child eblock
			if (m_mnuecol.Count > 0)
			{
				//if not toplevel menu
				if (mnuParent.m_hmnu != IntPtr.Zero)
				{
					if ("-".Equals(mnueT.m_strText))
					{
						mnuParent._CreateMenu(mnueT,
								MNT.MNT_SEPARATORMENUENTRY);
					}
					else
						mnuParent._CreateMenu(mnueT,
								MNT.MNT_SUBMENUENTRY);
				}

				//go to each child eblockitem
				foreach (MenuItem mnueT2 in m_mnuecol)
				{
					// Children are built after this item, so this item's handle already exists
					// when they insert themselves under it.
					mnueT2._BuildMenuTree(this);
				}
			}
			else // if no child eblock
				//if not toplevel menu
				if (mnuParent.m_hmnu != IntPtr.Zero)
				{
					if ("-".Equals(mnueT.m_strText))
					{
						mnuParent._CreateMenu(mnueT,
								MNT.MNT_SEPARATORMENUENTRY);
					}
					else
						mnuParent._CreateMenu(mnueT, MNT.MNT_ENDMENUENTRY);
				}
		}

		internal void _CreateMenu(MenuItem mnue, MNT mnt)
		{
			PAL_ERROR ar;
			IntPtr hmnu;

			// The native position is the item's index in this menu's list, so the item must
			// already be in that list.
			ar = ML.InsertEntry(m_hmnu, mnt, m_mnuecol.IndexOf(mnue),
					out hmnu);
			if ((int)ar >= 0)
			{
				mnue.m_hmnu = hmnu;
				mnue.m_mnuParent = this;
				mnue.m_fParented = true;
				mnue.m_mntThis = mnt;
				if (!("-".Equals(mnue.m_strText)))
				{
					ar = ML.SetEntryText(mnue.m_hmnu, mnue.m_strText,
							mnue.m_strText == null ? 0
							: mnue.m_strText.Length);
					if ((int)ar >= 0)
					{
						AGL_MENUITEMINFO miinfo;

						miinfo = new AGL_MENUITEMINFO(
								AGL_MENUITEMINFO_GRBIT.BITF_ENABLE);
						miinfo.m_fEnable = MISC.BoolFromF(mnue.m_fEnable);
						// Only leaf entries carry a checked state; each created entry other than a
						// separator gets its enabled state.
						if (mnt == MNT.MNT_ENDMENUENTRY)
						{
							miinfo.m_grbitMask
									|= AGL_MENUITEMINFO_GRBIT.BITF_CHECK;
							miinfo.m_fCheck = MISC.BoolFromF(mnue.m_fCheck);
						}
						ar = ML.SetEntryInfo(mnue.m_hmnu, ref miinfo);
					}
				}
			}
			else // if createmenu failed
				m_mnuecol.m_rlmnue.Remove(mnue);
			// If the insert failed, the item was dropped from the managed list to match the native
			// entries. The last failing step is reported, and a failure while setting text or info
			// leaves the handle and parent fields already set.
			MISC.HandleAr(ar);
		}

		internal virtual PAL_ERROR ProcessMnuProc(Control ctlThis,
				WM wm, int wParam, int lParam)
		{
			PAL_ERROR ar;
			MenuItem mnueT = null;

			ar = PAL_ERROR.NoError;
			switch (wm)
			{
			case WM.WM_MENU_NOTIFYCLICKED:
				// wParam carries the native entry handle. When no item matches, NoError is
				// returned so the message continues down the chain.
				mnueT = _MenuItemFromHmnu((IntPtr) wParam);
				if (mnueT != null)
				{
					//process onclick event
					mnueT.OnClick(new EventArgs());
					ar = PAL_ERROR.DoNotChainEventProc;
				}
				break;

			case WM.WM_MENU_NOTIFYPOPUP:
				mnueT = _MenuItemFromHmnu((IntPtr) wParam);
				if (mnueT != null)
				{
					//process onpopup event
					mnueT.OnPopup(new EventArgs());
					ar = PAL_ERROR.DoNotChainEventProc;
				}
				break;
			}

			return (ar);
		}

		public MenuItemCollection MenuItems
		{
			get
			{
				return (m_mnuecol);
			}
		}
	}

	public class ContextMenu : Menu
	{
		private 	EventHandler		m_evhPopup;

		internal	Control				m_ctlSrc;

		/// <summary>
		/// Counts the Show calls in progress; the native tree is destroyed only when the outermost
		/// call finishes.
		/// </summary>
		internal	int					m_cContextMenuRefs;

		public event EventHandler Popup
		{
		   [System.Runtime.CompilerServices.MethodImpl(
               System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    add { m_evhPopup = (EventHandler)Delegate.Combine(m_evhPopup, value); }
		   [System.Runtime.CompilerServices.MethodImpl(
               System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    remove { m_evhPopup = (EventHandler)Delegate.Remove(m_evhPopup, value); }
		}

		internal void _CreateContextMenuTree(IntPtr hwnCtrl)
		{
			IntPtr hmnu;
			PAL_ERROR ar;

			// If creation fails, nothing is stored. A zero control handle skips association, and a
			// failed association also leaves the handle unstored and the tree unbuilt.
			ar = ML.CreateContextMenu(out hmnu);
			//has no effect if createcontextmenu fails
			if (((int)ar) >= 0)
			{
				//associate context menu if control is specified
				if (hwnCtrl != IntPtr.Zero)
				{
					ar = ML.AssociateContextMenu(hwnCtrl, hmnu);
				}
				if (((int)ar) >= 0)
				{
					m_hmnu = hmnu;
					m_fParented = true;
					foreach (MenuItem mnueT in m_mnuecol)
					{
						mnueT._BuildMenuTree(this);
					}
				}
			}
			MISC.HandleAr(ar);
		}

		internal override PAL_ERROR ProcessMnuProc(Control ctlThis,
				WM wm, int wParam, int lParam)
		{
			PAL_ERROR ar;
			IntPtr hmnu;

			ar = PAL_ERROR.NoError;
			switch (wm)
			{
			case WM.WM_MENU_NOTIFYPOPUP:
				// The source control is recorded on every popup notification, before checking
				// whether the popup belongs to this menu.
				m_ctlSrc = ctlThis;
				//handle popup event for context menu
				hmnu = (IntPtr)wParam;
				if (hmnu != IntPtr.Zero && hmnu == m_hmnu)
				{
					OnPopup(new EventArgs());
					ar = PAL_ERROR.DoNotChainEventProc;
				}
				break;
			}
			if (ar == PAL_ERROR.NoError)
			{
				// Popups for other handles and all clicks fall through to the item search in Menu.
				ar = base.ProcessMnuProc(ctlThis, wm, wParam, lParam);
			}
			return (ar);
		}

		public virtual void Show(Control ctrl, Point pos)
		{
			// The call is accepted when the control is non-null and either visible with a parent
			// or a Form. Under compatibility major version 1, any non-null control is accepted.
			if (ctrl != null && (ctrl.Visible && (ctrl.Parent != null
					|| ctrl is Form) || AppDomain.CompatVersion.Major == 1))
			{
				// A tree built beforehand, for example by _CreateContextMenuTree with a control,
				// is reused here and is still destroyed below once the count reaches zero.
				m_cContextMenuRefs++;
				//create context menu tree if none exists
				if (m_fParented == false)
				{
					_CreateContextMenuTree(IntPtr.Zero);
				}
				ctrl.m_mnucFloating = this;
				PAL_ERROR ar = ML.ShowContextMenu(m_hmnu,
						ctrl.m_hwn, pos.X, pos.Y);
				MISC.HandleAr(ar);
				m_cContextMenuRefs--;
				//destroy context menu once no longer shown
				if (m_cContextMenuRefs == 0 && m_fParented == true)
				{
					_DestroyMenuTree();
				}
			}
			//only the new framework rejects the call
			else if (AppDomain.CompatVersion.Major > 1)
			{
				// Under compatibility version 1, a null control is ignored without an exception.
				throw (new ArgumentException());
			}
		}

		public Control SourceControl
		{
			get
			{
				return (m_ctlSrc);
			}
		}

		protected internal virtual void OnPopup(EventArgs e)
		{
			if (m_evhPopup != null)
				m_evhPopup(this, e);
		}
	}
}
