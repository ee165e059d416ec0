/*
 * Creates the native save-file dialog on construction and keeps its handle in the inherited m_hdlg
 * field.
 */
using System;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public sealed class SaveFileDialog : FileDialog {
    public SaveFileDialog () : base () {
      PAL_ERROR ar;
      nint DLGH_File;

      ar = DLG.OpenSaveCreate (DLGT.DLGT_SAVEFILE, out DLGH_File);
      MISC.HandleAr (ar);
      m_hdlg = DLGH_File;
    }
  }
}
