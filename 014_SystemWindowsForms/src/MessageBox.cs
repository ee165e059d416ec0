/*
 * Static helpers that show a modal message box through DLG.MessageBox. The shorter Show overloads
 * pass an empty caption, the OK button, no icon and Button1 as the default. While the dialog is
 * open, the thread context's m_cSuspendValidation counter is raised by one.
 */
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms{
    /// <include file='doc\MessageBox.uex' path='docs/doc[@for="MessageBox.MessageBox"]/*' />
    public class MessageBox {
        private MessageBox() {
        }

        /// <include file='doc\MessageBox.uex' path='docs/doc[@for="MessageBox.Show"]/*' />
        public static DialogResult Show(string text) {
            return Show(text, "");
        }

        /// <include file='doc\MessageBox.uex' path='docs/doc[@for="MessageBox.Show1"]/*' />
        public static DialogResult Show(string text, string caption) {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <include file='doc\MessageBox.uex' path='docs/doc[@for="MessageBox.Show2"]/*' />
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            ++ApplicationThreadContext.Context.m_cSuspendValidation;

            try {
    			PAL_ERROR	err = DLG.MessageBox(caption, text, buttons, icon, defaultButton, out DialogResult dlgRslt);

            	MISC.HandleAr(err);

            	return dlgRslt;
            }
            finally {
            	// The finally block lowers the counter even when HandleAr throws, so it returns to
            	// its earlier value.
            	--ApplicationThreadContext.Context.m_cSuspendValidation;
            }
        }
    }
}
