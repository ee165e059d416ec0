/*
 * Attaches a menu tree to a Form. _CreateMainMenuTree first detaches the menu from any earlier
 * owner, then creates the native main menu on the new form's window, records the owner through a
 * weak GCHandle and builds each MenuItem under it. Dispose clears the owner's Menu when disposing,
 * or destroys the native tree directly otherwise, then frees the handle and clears m_fParented.
 */
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using TypePalError = Microsoft.AGL.Common.PAL_ERROR;

namespace System.Windows.Forms
{
    /// <include file='doc\MainMenu.uex' path='docs/doc[@for="MainMenu"]/*' />
    public class MainMenu : Menu
    {
        internal GCHandle m_gchOwner;
        
	    internal void _CreateMainMenuTree(Form frmOwner) {
	        IntPtr      hmnu;

    		if (m_fParented) {
	            Form frmOldOwner = m_gchOwner.Target as Form;
	            m_gchOwner.Free();
	            if (null != frmOldOwner) {
                    frmOldOwner.Menu = null;
	            }
                m_fParented = false;
	        }

      		PAL_ERROR   err = ML.CreateMainMenu(frmOwner.m_hwn, out hmnu);

      		if (TypePalError.AGL_ERROR_SUCCESS <= err) {
	            m_hmnu = hmnu;
	            m_fParented = true;
	            // The handle is weak, so the menu does not keep the form alive. Target returns
	            // null once the form is collected, and both readers of the handle check for that.
	            m_gchOwner = GCHandle.Alloc(frmOwner, GCHandleType.Weak);

	            foreach (MenuItem mnuei in m_mnuecol)
	                mnuei._BuildMenuTree(this);
	        }

	        MISC.HandleAr(err);
        }

        /// <include file='doc\MainMenu.uex' path='docs/doc[@for="MainMenu.Dispose"]/*' />
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (m_fParented) {
                    Form frmOwner = m_gchOwner.Target as Form;
                    if (null != frmOwner)
                        frmOwner.Menu = null;
                }
            }
            else {
                if (m_fParented && m_hmnu != IntPtr.Zero)
                    _DestroyMenuTree();
            }

            if (m_gchOwner.IsAllocated)
                m_gchOwner.Free();
            m_fParented = false;

            base.Dispose(disposing);
        }

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MainMenu.MainMenu"]/*' />
        public MainMenu() {
        }
    }
}
