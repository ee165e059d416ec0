/*
 * Binds the native message box and a handle-based open/save dialog. The message box is a single
 * call whose answer comes back in dlgres as a DialogResult. A file dialog lives from
 * OpenSaveCreate to OpenSaveDestroy, and each call in between takes the hdlg that Create returned,
 * so settings, showing and reading results all fall between those two.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// Modal dialogs: the message box and the open and save file dialogs.
    /// </summary>
    internal static class DLG
    {
        [DllImport("AGL", EntryPoint = "@171", CharSet = CharSet.Unicode)] public static extern PAL_ERROR MessageBox(string strCaption, string strText, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, out DialogResult dlgres);
        [DllImport("AGL", EntryPoint = "@172", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveCreate(DLGT dlgt, out IntPtr hdlgNew);
        [DllImport("AGL", EntryPoint = "@173", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveDestroy(IntPtr hdlg);
        /// <summary>
        /// The outcome comes back as a BOOL, not a DialogResult as with MessageBox.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@174", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveShow(IntPtr hdlg, out BOOL fOk);
        /// <summary>
        /// The text is read with the char[] and ref cch pattern, and the info struct comes back
        /// alongside it.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@175", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveGetInfo(IntPtr hdlg, char[] rgwch, ref int cch, ref AGL_OPENSAVEINFO opensaveinfo);
        [DllImport("AGL", EntryPoint = "@176", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveSetInfo(IntPtr hdlg, string rgwch, int cch, ref AGL_OPENSAVEINFO opensaveinfo);
        [DllImport("AGL", EntryPoint = "@177", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveGetFilterIndex(IntPtr hdlg, out int iFilter);
        [DllImport("AGL", EntryPoint = "@178", CharSet = CharSet.Unicode)] public static extern PAL_ERROR OpenSaveSetFilterIndex(IntPtr hdlg, int iFilter);
    }
}
