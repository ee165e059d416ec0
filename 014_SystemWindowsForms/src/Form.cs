/*
 * Implements a top-level window whose border style, title-bar buttons, top-most flag and window
 * state all live as bits in one window style value, read and written with masks through
 * WL.GetStyle and WL.SetStyle. Lifecycle events come from three paths: the first visibility
 * notification raises Load, WnProc turns native close, activation and menu notifications into
 * events, and ShowDialog runs a modal loop that Close, the DialogResult setter and WM_CLOSE end.
 * The shared flags m_fModal and m_fClosing decide which close path runs and keep the closing logic
 * from re-entering itself.
 */
using System;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using System.Drawing;
using System.ComponentModel;

namespace System.Windows.Forms
{
	[DesignTimeVisible(false), DesignerCategory("Form")]
	public class Form: ContainerControl
	{
		/// <summary>
		/// Scales only the client area: the non-client difference is removed before the base call
		/// and added back after. For example, bounds 200x150 with ClientSize 190x120 give dx=10,
		/// dy=30; if the base doubles 190x120 to 380x240, the result is 390x270.
		/// </summary>
		protected override Rectangle GetScaledBounds(Rectangle bounds, SizeF factor, BoundsSpecified specified)
		{
			Size oldSz = ClientSize;
			int dx = bounds.Width - oldSz.Width;
			int dy = bounds.Height - oldSz.Height;
			bounds.Width -= dx;
			bounds.Height -= dy;
			bounds = base.GetScaledBounds(bounds, factor, specified);
			bounds.Width += dx;
			bounds.Height += dy;
			return bounds;
		}
		Icon m_icon;
		
		// event tables
		event EventHandler al;                 // onload
		event EventHandler am;                 // onclosed
		event EventHandler an;                 // onactivated
		event EventHandler ao;                 // ondeactivate
		event CancelEventHandler ap;           // onclosing
		/// <summary>
		/// Set on the first visible notification; ShowDialog reads it to decide whether Load must
		/// be raised again.
		/// </summary>
		internal bool m_fShown;                // true - form has been shown at least once
		internal bool m_fModal;                // true - is this form a modal dialog
		/// <summary>
		/// Set while _FCanClose runs, so DialogResult set from a Closing handler only stores the
		/// value and Close does nothing.
		/// </summary>
		internal bool m_fClosing;              // true - DoClose in progress
		internal MainMenu m_mnum;              // If we have a main menu
		internal DialogResult m_dlgres;        // the result from the modal dlg		
		
        public event EventHandler Load
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                al += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                al -= value;
            }
        }
		
        public event EventHandler Closed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                am += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                am -= value;
            }
        }
        
        public event EventHandler Activated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                an += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                an -= value;
            }
        }
        
        public event EventHandler Deactivate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ao += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ao -= value;
            }
        }
        
        public event CancelEventHandler Closing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ap += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ap -= value;
            }
        }
		
		/// <summary>
		/// A new form starts with the close, maximize and minimize buttons and a FixedSingle
		/// border.
		/// </summary>
		public Form( ): base(WNT.WNT_FORM, (uint)(AGL_WINDOWSTYLE.BUTTONCLOSE | 
												  AGL_WINDOWSTYLE.BUTTONZOOM | 
												  AGL_WINDOWSTYLE.BUTTONMIN) | 
												  (uint)FormBorderStyle.FixedSingle)
		{
		}
		
		/// <summary>
		/// Load fires only on the first transition to visible and never after disposal.
		/// </summary>
		internal override void _SetVisibleNotify(bool fVis)
		{
			if (!m_fDisposed)
			{
				if (fVis)
				{
					if (!m_fShown)
					{
						m_fShown = true;
						OnLoad(new EventArgs());
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true when the close goes ahead and Closed has been raised, false when a Closing
		/// handler cancelled it.
		/// </summary>
		bool _FCanClose( )
		{
			bool fReturn = false, fWasClosing;
			CancelEventArgs cea;
			Control ctlValidate;
			bool fCancel = false;
			
			// The previous value is restored at the end, so nested calls do not clear the flag
			// early.
			fWasClosing = m_fClosing;
			m_fClosing = true;

			
			// if the form's autovalidate is enablepreventfocuschange we'll validate
			
			if (AutoValidate == System.Windows.Forms.AutoValidate.EnablePreventFocusChange)
				ctlValidate = _FindValidationControl();
			else
				ctlValidate = null;
			
			// if there's a validate active ctl try to end it
			if (ctlValidate != null)
			{
				// Modal forms skip validation and start with an uncancelled argument; otherwise a
				// failed validation reaches Closing already cancelled, and a handler may reset
				// Cancel to close anyway.
				if (m_fModal)
				{
					ctlValidate.m_fSkipValidation = true;
					cea = new CancelEventArgs();
				}
				else
					cea = ctlValidate.DoValidation(false);
			}
			else
				cea = new CancelEventArgs();
				
			if (cea.Cancel)
				fReturn = true;
			
			OnClosing(cea);
			if (!cea.Cancel)
			{
				OnClosed(EventArgs.Empty);
				fCancel = true;
			}
			else
				fReturn = true;
			
			// Validation is re-enabled only when the form stays open.
			if (fReturn && ctlValidate != null)
				ctlValidate.m_fSkipValidation = false;
				
			m_fClosing = fWasClosing;
			
			
			// In compatibility version 2 and later, a modal form closed without a chosen result
			// reports Cancel.
			if (fCancel && m_fModal && m_dlgres == DialogResult.None && AppDomain.CompatVersion.Major > 1)
				m_dlgres = System.Windows.Forms.DialogResult.Cancel;
			
			return fCancel;
		}

		/// <summary>
		/// The modal loop is left only when the Closing handlers allow it.
		/// </summary>
		void _CloseModal( )
		{
			if (_FCanClose())
			{
				PAL_ERROR ar = EVL.LeaveModalDialog(m_hwn);
				MISC.HandleAr(ar);
			}
		}

		public bool TopMost
		{
			get
			{
				PAL_ERROR ar;
				uint waslStyle;
				ar = WL.GetStyle(m_hwn, out waslStyle);
				MISC.HandleAr(ar);
				// True only when the TOPMOST bit is set; the setter uses TOPMOST as mask, so other
				// style bits are kept.
				return ((waslStyle & (uint)AGL_WINDOWSTYLE.TOPMOST) == (uint)AGL_WINDOWSTYLE.TOPMOST);
			}
			set
			{
				PAL_ERROR ar = WL.SetStyle(m_hwn, (uint)AGL_WINDOWSTYLE.TOPMOST, value ? (uint)AGL_WINDOWSTYLE.TOPMOST : 0);
				MISC.HandleAr(ar);
			}
		}
		
		public FormBorderStyle FormBorderStyle
		{
			get
			{
				// Button and state bits share the style value, so they are masked out.
				return (FormBorderStyle)(_GetBorderStyle() & (uint)AGL_WINDOWSTYLE.BORDERMASK);	// only bordermask bits
			}
			set
			{
				// Any value outside these seven throws ArgumentException before the window is
				// touched.
				if (value != FormBorderStyle.None &&
					value != FormBorderStyle.FixedSingle &&
					value != FormBorderStyle.Fixed3D &&
					value != FormBorderStyle.FixedDialog &&
					value != FormBorderStyle.Sizable &&
					value != FormBorderStyle.FixedToolWindow &&
					value != FormBorderStyle.SizableToolWindow)
						throw new ArgumentException( );
				
				// Only the BORDERMASK bits are replaced, so the control-box buttons and window
				// state are preserved.
				_SetBorderStyle((AGL_WINDOWSTYLE)value, AGL_WINDOWSTYLE.BORDERMASK);
			}
		}
		
		uint _GetBorderStyle( )
		{
			// borderstyle is consolidated aglwindowstyle enum value
			PAL_ERROR ar;
			uint wasl;

			ar = WL.GetStyle(m_hwn, out wasl);
			MISC.HandleAr(ar);
			return wasl;
		}
		
		/// <summary>
		/// True when any bit of wsty is set in the current style.
		/// </summary>
		bool _FGetBorderStyle(AGL_WINDOWSTYLE wsty)
		{
			return ((_GetBorderStyle() & (uint)wsty) != 0);
		}
		
		/// <summary>
		/// Only the bits in wstyMask change, to the matching bits of wstyVal.
		/// </summary>
		void _SetBorderStyle(AGL_WINDOWSTYLE wstyVal, AGL_WINDOWSTYLE wstyMask)
		{
			PAL_ERROR ar;
			
			ar = WL.SetStyle(m_hwn, (uint)wstyMask, (uint)wstyVal);
			MISC.HandleAr(ar);
		}
		
		public void Activate( )
		{
			if (!m_fDisposed)
			{
				PAL_ERROR ar = WL.Activate(m_hwn);
				MISC.HandleAr(ar);
			}
		}
		
		public bool ControlBox
		{
			get
			{
				return _FGetBorderStyle(AGL_WINDOWSTYLE.BUTTONCLOSE);
			}
			set
			{
				_SetBorderStyle(value ? AGL_WINDOWSTYLE.BUTTONCLOSE : 0, AGL_WINDOWSTYLE.BUTTONCLOSE);
			}
		}

		public bool MaximizeBox
		{
			get
			{
				return _FGetBorderStyle(AGL_WINDOWSTYLE.BUTTONZOOM);
			}
			set
			{
				_SetBorderStyle(value ? AGL_WINDOWSTYLE.BUTTONZOOM : 0, AGL_WINDOWSTYLE.BUTTONZOOM);
			}
		}

		public bool MinimizeBox
		{
			get
			{
				return _FGetBorderStyle(AGL_WINDOWSTYLE.BUTTONMIN);
			}
			set
			{
				_SetBorderStyle(value ? AGL_WINDOWSTYLE.BUTTONMIN : 0, AGL_WINDOWSTYLE.BUTTONMIN);
			}
		}
		
		public FormWindowState WindowState
		{
			get
			{
				// The state is stored in the STATEMASK bits, shifted left by STATESHIFT, so
				// reading shifts it back down.
				return (FormWindowState)((_GetBorderStyle() & (uint)AGL_WINDOWSTYLE.STATEMASK) >> (int)AGL_WINDOWSTYLE.STATESHIFT);	
			}
			set
			{
				switch (value)
				{
				case FormWindowState.Normal:
				case FormWindowState.Maximized:
					_SetBorderStyle((AGL_WINDOWSTYLE)((int)value << (int)AGL_WINDOWSTYLE.STATESHIFT), 
									 AGL_WINDOWSTYLE.STATEMASK);
					break;
				// the minimized state is not supported in the AGL
				default:
					throw new ArgumentException( );
				}
			}
		}
		
		public DialogResult DialogResult
		{
			get
			{
				return m_dlgres;
			}
			set
			{
				m_dlgres = value;
				// Setting a result on an open modal form closes it; while closing is in progress
				// the value is only stored.
				if(m_fModal && !m_fClosing)
					_CloseModal();
			}
		}

		public MainMenu Menu
		{
			get
			{
				return m_mnum;
			}
			set
			{
				// The old menu tree is destroyed before the new one is built; assigning null just
				// removes the menu.
				if (m_mnum != null)
					m_mnum._DestroyMenuTree();
				m_mnum = value;
				if (m_mnum != null)
					m_mnum._CreateMainMenuTree(this);
			}
		}
		
		public Icon Icon
		{
			get
			{
				return m_icon;
			}
			set
			{
				PAL_ERROR ar;
				IntPtr icn;
				
				if (value != null)
					icn = value.m_hicn;
				else
					icn = IntPtr.Zero;
					
				ar = WL.SetIcon(m_hwn, icn);
				// The stored Icon changes only when the status is at least PAL_ERROR_OK, so a
				// failure keeps the previous icon before HandleAr reports it.
				if (ar >= PAL_ERROR.PAL_ERROR_OK)
					m_icon = value;
				
				MISC.HandleAr(ar);
			}
		}

		public Form Owner
		{
			get
			{
				PAL_ERROR ar;
				System.Runtime.InteropServices.GCHandle gch;
				ar = WL.GetOwner(m_hwn, out gch);
				MISC.HandleAr(ar);
				// The owner handle is mapped back to its managed control and cast to Form.
				return (Form)Control._ControlFromGch(gch);
			}
			set
			{
				PAL_ERROR ar;
				
				// Null clears the owner by passing IntPtr.Zero.
				ar = WL.SetOwner(m_hwn, value == null ? IntPtr.Zero : value.m_hwn);
				MISC.HandleAr(ar);
			}
		}
		
		public bool KeyPreview
		{
			get
			{
				PAL_ERROR ar;
				BOOL fPreview;
				
				ar = WL.GetKeyPreview(m_hwn, out fPreview);
				MISC.HandleAr(ar);
				return MISC.FFromBool(fPreview);
			}
			set
			{
				PAL_ERROR ar;
				
				ar = WL.SetKeyPreview(m_hwn, MISC.BoolFromF(value));
				MISC.HandleAr(ar);
			}
		}

		// override this to catch menu commands
		internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
		{
			// Any result other than PAL_ERROR_OK stops the message before base.WnProc;
			// REQUESTIGNORED is used for that.
			PAL_ERROR ar = PAL_ERROR.PAL_ERROR_OK;
			PAL_ERROR arT;
			switch(wm)
			{
			// Menu notifications are forwarded only when the lParam code matches and a main menu
			// is attached.
			case WM.WM_MENU_NOTIFYCLICKED:
				// Let the main menu dispatch the clicked command
				if (lParam == (int)MNU.PARMINCLICKED && m_mnum != null)
				{
					ar = m_mnum.ProcessMnuProc(this, wm, wParam, lParam);
				}
				break;
				
			case WM.WM_MENU_NOTIFYPOPUP:
				// Let the main menu handle the popup notification
				if (lParam == (int)MNU.PARPOPUP && m_mnum != null)
				{
					ar = m_mnum.ProcessMnuProc(this, wm, wParam, lParam);
				}
				break;

			case WM.WM_CLOSE:
				// In compatibility version 2 and later, a modal close goes through the
				// DialogResult setter, which closes the dialog, and the native close is always
				// ignored.
				if (AppDomain.CompatVersion.Major > 1)
				{
					if (m_fModal)
					{
						// wParam contains the close reason
						DialogResult = (DialogResult)wParam;
						ar = PAL_ERROR.PAL_ERROR_REQUESTIGNORED;
					}
					else if (!_FCanClose())
						ar = PAL_ERROR.PAL_ERROR_REQUESTIGNORED;
				}
				else
				{
					// In older compatibility versions the close checks run first; an allowed modal
					// close stores wParam as the result and leaves the modal loop itself instead
					// of closing the window.
					if (!_FCanClose())
						ar = PAL_ERROR.PAL_ERROR_REQUESTIGNORED;
						
					if (m_fModal && ar == PAL_ERROR.PAL_ERROR_OK)
					{
						m_dlgres = (DialogResult)wParam;
						
						ar = PAL_ERROR.PAL_ERROR_REQUESTIGNORED;
						arT = EVL.LeaveModalDialog(m_hwn);
						MISC.HandleAr(arT);
					}
				}
				break;
				
			case WM.WM_ACTIVATE:
				// A nonzero wParam means the form gained activation, zero means it lost it.
				if (wParam != 0)
					OnActivated(EventArgs.Empty);
				else
					OnDeactivate(EventArgs.Empty);
				break;
			}

			if (ar == PAL_ERROR.PAL_ERROR_OK)
				ar = base.WnProc(wm, wParam, lParam);

			return ar;
		}
		
		// returns when hide or close is called
		public DialogResult ShowDialog( )
		{
			// Resetting the result lets a Load or visibility handler set DialogResult before the
			// loop starts, since m_fModal is still false then and the setter only stores it.
			m_dlgres = DialogResult.None;
			

			PAL_ERROR ar;
			bool fModalEarlier;
			bool fWasVisible = Visible;
			
			// The first showing raises Load through _SetVisibleNotify, so Load is raised here only
			// on later calls.
			if (m_fShown)
				OnLoad(new EventArgs());

			Visible = true;
			
			if (!m_fDisposed)
			{
				fModalEarlier = m_fModal;
				m_fModal = true;
				
				ar = PAL_ERROR.PAL_ERROR_OK;
				// In version 2 and later, a result already chosen during showing skips the modal
				// loop and is returned at once.
				if (m_dlgres == DialogResult.None || AppDomain.CompatVersion.Major < 2)
					ar = EVL.EnterModalDialog(m_hwn);
				
				// The modal flag and visibility are restored before HandleAr, so they are back in
				// place even when it reports an error.
				m_fModal = fModalEarlier;
				
				if (!m_fDisposed)
					Visible = fWasVisible;
				MISC.HandleAr(ar);
			}
		
			return m_dlgres;
		}
		
		// ends modality
		public void Close( )
		{
			// Ignored while a close is already running; modal forms go through the Closing checks
			// and leave the modal loop.
			if (!m_fClosing)
			{
				if (m_fModal)
				{
					_CloseModal();
				}
				else
				{
					// Adding window pointer check here because something keeps closing already closed forms
					PAL_ERROR ar = WL.Close(m_hwn);
					// A PAL_ERROR_CORRUPT_WINDOWPOINTER status is not passed to HandleAr.
					if (ar != PAL_ERROR.PAL_ERROR_CORRUPT_WINDOWPOINTER)
						MISC.HandleAr(ar);
				}
			}
		}

		/// <summary>
		/// Each On method raises its event only when handlers are attached; overrides must call the
		/// base to keep the event raised.
		/// </summary>
		protected virtual void OnLoad(EventArgs e)
		{
			al?.Invoke(this, e);
		}
		
		protected virtual void OnClosing(CancelEventArgs e)
		{
			ap?.Invoke(this, e);
		}
		
		protected virtual void OnClosed(EventArgs e)
		{
			am?.Invoke(this, e);
		}
		
		protected virtual void OnActivated(EventArgs e)
		{
			an?.Invoke(this, e);
		}
		
		protected virtual void OnDeactivate(EventArgs e)
		{
			ao?.Invoke(this, e);
		}
	}
}
