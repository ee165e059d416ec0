/*
 * Binds native calls that are not tied to one window: desktop area, double-click time, main menu
 * bar height, border metrics, current mouse and modifier key state, help display, and the WnProc
 * callback for the thread context.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;


namespace Microsoft.AGL.Forms
{
    internal static class WLMISC
    {
        [DllImport("AGL", EntryPoint = "@260")] public static extern PAL_ERROR GetDesktopArea(out RC rc, BOOL fDesktopOnly);
        [DllImport("AGL", EntryPoint = "@261")] public static extern PAL_ERROR GetDoubleClickTime(out int ctick);
        [DllImport("AGL", EntryPoint = "@262")] public static extern PAL_ERROR GetMainMenuBarHeight(out int cyThis);
        /// <summary>
        /// Both state calls return Keys, so mouse buttons and modifiers come back as bits to test
        /// with &amp; against the Keys flags.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@263")] public static extern PAL_ERROR GetMouseButtonState(out Keys keys);
        [DllImport("AGL", EntryPoint = "@264")] public static extern PAL_ERROR GetModifierKeyState(out Keys keys);
        [DllImport("AGL", EntryPoint = "@265")] public static extern PAL_ERROR ShowHelp(string rgwch, int cch);
        [DllImport("AGL", EntryPoint = "@266")] public static extern PAL_ERROR GetSystemMetricsBorder(out int cx, out int cy);
        [DllImport("AGL", EntryPoint = "@267")] public static extern PAL_ERROR SetThreadContextDelegate(WnProc pvDelegate);
    }
}
