/*
 * The constructor has DLG.OpenSaveCreate create an open-file dialog, passes its result code to
 * MISC.HandleAr, then keeps the handle in the inherited m_hdlg.
 */
using System;
using System.Security.Permissions;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
    public sealed class OpenFileDialog : FileDialog {
        public OpenFileDialog() {
			PAL_ERROR ar;
			IntPtr hdlg;

			ar = DLG.OpenSaveCreate (DLGT.DLGT_OPENFILE, out hdlg);
			MISC.HandleAr (ar);

			this.m_hdlg = hdlg;
        }
    }
}
