using System.Reflection;
using System.Security.Permissions;
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;
using TypePalMnt = Microsoft.AGL.Forms.MNT;
using TypePalError = Microsoft.AGL.Common.PAL_ERROR;

namespace System.Windows.Forms
{
    /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem"]/*' />
    /// <devdoc>
    ///    <para>Represents
    ///       an individual menu item
    ///       that is to be displayed in a <see cref='System.Windows.Forms.MainMenu'/> or
    ///       a <see cref='System.Windows.Forms.ContextMenu'/>.</para>
    /// </devdoc>
    public class MenuItem : Menu
    {
        #region Fields

        /// <summary>
        /// Text equal to this string makes the item a separator.
        /// </summary>
        internal const string       k_strSep = "-";

        internal TypePalMnt         m_mntThis;
        internal Menu               m_mnuParent;

        internal bool				m_fCheck;
        internal bool				m_fEnable;
        internal string				m_strText;
        #endregion

        /// <summary>
        /// A new item is unchecked, enabled and has empty text.
        /// </summary>
        public MenuItem() {
            m_fCheck = false;

            m_fEnable = true;

            m_strText = String.Empty;
        }

        #region Events
        private EventHandler m_evtClick;

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.Click"]/*' />
        /// <devdoc>
        ///    <para> Occurs when the menu item is clicked by the user.</para>
        /// </devdoc>
        public event EventHandler Click {
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	add {
        		m_evtClick += value;
        	}
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	remove {
        		m_evtClick -= value;
        	}
        }

        private EventHandler m_evtPopup;

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.Popup"]/*' />
        /// <devdoc>
        ///    <para> Occurs before a menu item's child menu items
        ///       are displayed.</para>
        /// </devdoc>
        public event EventHandler Popup {
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	add {
        		m_evtPopup += value;
        	}
        	[MethodImpl(MethodImplOptions.Synchronized)]
        	remove {
        		m_evtPopup -= value;
        	}
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns true only when the native set succeeded. Under compatibility major version 1, a
        /// NOT_SUPPORTED result is retried on the thread of the form that owns the root MainMenu.
        /// </summary>
        private bool _SetInfo(ref AGL_MENUITEMINFO mnueinfo) {
            PAL_ERROR err = ML.SetEntryInfo(m_hmnu, ref mnueinfo);

            // on version 1 we check to see if the parent is a form (via the MainMenu case)
            // and if so we re-invoke the call on the UI thread to be safe (and we walk the chain
            // of MenuItems to find the root MainMenu in some cases)
            if (TypePalError.AGL_ERROR_NOT_SUPPORTED == err && AppDomain.CompatVersion.Major == 1) {
                MenuItem mnuRoot = this;
                // Walks up through parent MenuItems to the top item, whose parent may be the
                // MainMenu.
                while (mnuRoot.m_mnuParent is MenuItem)
                    mnuRoot = (MenuItem)mnuRoot.m_mnuParent;
                Control frmOwner = mnuRoot.m_mnuParent is MainMenu ? ((MainMenu)mnuRoot.m_mnuParent).m_gchOwner.Target as Control : null;
                // If the owning form is gone or the root is not on a MainMenu, the error falls
                // through to HandleAr.
                if (null != frmOwner) {
                    return (bool)frmOwner.Invoke(new MethodCallerHandler(MethodCaller.Call), new object[] { typeof(MenuItem), this, "_SetInfo", BindingFlags.NonPublic | BindingFlags.Instance, new object[] { mnueinfo } });
                }
            }

            MISC.HandleAr(err);

			return (TypePalError.AGL_ERROR_SUCCESS <= err);
        }

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.Checked"]/*' />
        /// <devdoc>
        ///    <para> Gets or sets a value indicating whether the <see cref='System.Windows.Forms.MenuItem'/> is checked.</para>
        /// </devdoc>
        public bool Checked {
            get {
                return m_fCheck;
            }
            set {
            	// While the item is parented, the field changes only if the native change
            	// succeeds. Otherwise the value is simply stored.
            	if (m_fParented) {
            		AGL_MENUITEMINFO	mnueinfo = new AGL_MENUITEMINFO(AGL_MENUITEMINFO_GRBIT.BITF_CHECK);

        			mnueinfo.m_fCheck = MISC.BoolFromF(value);

        			if (_SetInfo(ref mnueinfo))
		                m_fCheck = value;
        		}
        		else{
					m_fCheck = value;
				}
            }
        }

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.Enabled"]/*' />
        /// <devdoc>
        ///    <para> Gets or sets a value
        ///       indicating whether the <see cref='System.Windows.Forms.MenuItem'/> is enabled.</para>
        /// </devdoc>
        public bool Enabled {
            get {
                return m_fEnable;
            }
            set {
            	if (m_fParented) {
            		AGL_MENUITEMINFO	mnueinfo = new AGL_MENUITEMINFO(AGL_MENUITEMINFO_GRBIT.BITF_ENABLE);

        			mnueinfo.m_fEnable = MISC.BoolFromF(value);

        			if (_SetInfo(ref mnueinfo))
		                m_fEnable = value;
                }
        		else {
					m_fEnable = value;
				}
            }
        }

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.Text"]/*' />
        /// <devdoc>
        ///    <para> Gets or sets the text of the menu item.</para>
        /// </devdoc>
        public string Text {
            get {
                return m_strText;
            }
            set {
            	PAL_ERROR	err = TypePalError.AGL_ERROR_SUCCESS;

            	if (m_fParented) {
					// && binds tighter than ||, so this is true when either the old text or the
					// new text is the separator.
					if (null != m_strText && m_strText.Equals(k_strSep) || null != value && value.Equals(k_strSep)) {
						// Switching to or from a separator deletes the native entry and builds it
						// again under the same parent. It is never done by setting text in place.
						Menu	mnuParent = m_mnuParent;

						err = ML.DeleteEntry(m_hmnu);
						if (TypePalError.AGL_ERROR_SUCCESS <= err) {
							_DestroyMenuTree();
							m_strText = value;
							_BuildMenuTree(mnuParent);
						}
					}
					else {
	                    // Null text is passed with length 0.
	                    err = ML.SetEntryText(m_hmnu, value, (null == value) ? 0 : value.Length);
	                }
                    MISC.HandleAr(err);
                }

                // The text is stored only if no error came back. When the item is not parented,
                // err stays SUCCESS and the text is always stored.
                if (TypePalError.AGL_ERROR_SUCCESS <= err)
                    m_strText = value;
            }
        }

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.Parent"]/*' />
        /// <devdoc>
        ///    <para> Gets the parent
        ///       menu of this menu item.</para>
        /// </devdoc>
        public Menu Parent {
            get {
                return m_mnuParent;
            }
        }
        #endregion

        /// <devdoc>
        /// <para>Raises the <see cref='System.Windows.Forms.MenuItem.Click'/> event.</para>
        /// </devdoc>
        protected internal virtual void OnClick(EventArgs e) {
            if (m_evtClick != null)
            	m_evtClick(this, e);
        }

        /// <include file='doc\MenuItem.uex' path='docs/doc[@for="MenuItem.OnPopup"]/*' />
        /// <devdoc>
        /// <para>Raises the <see cref='System.Windows.Forms.MenuItem.Popup'/> event.</para>
        /// </devdoc>
        protected internal virtual void OnPopup(EventArgs e) {
            if (m_evtPopup != null)
            	m_evtPopup(this, e);
        }
    }
}
