using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// Event loops. EnterMainLoop returns after LeaveMainLoop or once its window is destroyed;
    /// EnterModalDialog returns after LeaveModalDialog for that window.
    /// </summary>
    internal static class EVL
    {
        [DllImport("AGL", EntryPoint = "@179")] public static extern PAL_ERROR EnterMainLoop(IntPtr hwnMain);
        [DllImport("AGL", EntryPoint = "@180")] public static extern PAL_ERROR LeaveMainLoop();
        [DllImport("AGL", EntryPoint = "@181")] public static extern PAL_ERROR EnterModalDialog(IntPtr hwnDialog);
        [DllImport("AGL", EntryPoint = "@182")] public static extern PAL_ERROR LeaveModalDialog(IntPtr hwnDialog);
        [DllImport("AGL", EntryPoint = "@183")] public static extern PAL_ERROR Yield();
    }
}
