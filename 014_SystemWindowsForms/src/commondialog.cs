/*
 * Shows the native dialog identified by m_hdlg and turns its success flag into a DialogResult.
 */
namespace System.Windows.Forms {
using System.ComponentModel;


using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

    /// <include file='doc\CommonDialog.uex' path='docs/doc[@for="CommonDialog"]/*' />
    public abstract class CommonDialog : System.ComponentModel.Component {

        internal IntPtr m_hdlg;

        /// <include file='doc\CommonDialog.uex' path='docs/doc[@for="CommonDialog.CommonDialog"]/*' />
        /// <devdoc>
        ///     Creates a new CommonDialog.
        /// </devdoc>
        public CommonDialog() {
        }

        /// <include file='doc\CommonDialog.uex' path='docs/doc[@for="CommonDialog.ShowDialog"]/*' />
        public DialogResult ShowDialog() {
            BOOL bSucceeded;
            PAL_ERROR har = DLG.OpenSaveShow(m_hdlg, out bSucceeded);
            MISC.HandleAr(har);
            // Any value other than FALSE counts as OK; FALSE gives Cancel.
            return bSucceeded != BOOL.FALSE ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
