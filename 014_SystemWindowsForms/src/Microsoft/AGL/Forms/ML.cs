/*
 * Binds the native menu calls and defines the MNT kinds of menu entry. A main menu is created
 * against a form handle, while a context menu is created on its own. Entries are inserted under a
 * menu handle by kind and position, and each insert returns a new handle that later receives info,
 * text, deletion or destruction. Context menus are associated with and dissociated from a control
 * handle and can be shown at an x, y point.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;


namespace Microsoft.AGL.Forms
{
    internal static class ML
    {
        [DllImport("AGL", EntryPoint = "@241")] public static extern PAL_ERROR CreateMainMenu(IntPtr hwnForm, out IntPtr hmnuNew);
        [DllImport("AGL", EntryPoint = "@242")] public static extern PAL_ERROR CreateContextMenu(out IntPtr hmnuNew);
        [DllImport("AGL", EntryPoint = "@243")] public static extern PAL_ERROR AssociateContextMenu(IntPtr hwnCtrl, IntPtr hmnuThis);
        [DllImport("AGL", EntryPoint = "@244")] public static extern PAL_ERROR DissociateContextMenu(IntPtr hwnCtrl, IntPtr hmnuThis);
        [DllImport("AGL", EntryPoint = "@245")] public static extern PAL_ERROR ShowContextMenu(IntPtr hmnuThis, IntPtr hwnTempOwner, int x, int y);
        [DllImport("AGL", EntryPoint = "@246")] public static extern PAL_ERROR InsertEntry(IntPtr hmnuThis, MNT mnt, int imnue, out IntPtr hmnuNew);
        [DllImport("AGL", EntryPoint = "@247")] public static extern PAL_ERROR DeleteEntry(IntPtr hmnuThis);
        [DllImport("AGL", EntryPoint = "@248")] public static extern PAL_ERROR SetEntryInfo(IntPtr hmnuThis, ref AGL_MENUITEMINFO miinfoThis);
        /// <summary>
        /// CharSet.Unicode marshals the string as UTF-16, and cchThis gives the count of characters
        /// passed with it.
        /// </summary>
        [DllImport("AGL", EntryPoint = "@249", CharSet = CharSet.Unicode)] public static extern PAL_ERROR SetEntryText(IntPtr hmnuThis, string rgwchThis, int cchThis);
        [DllImport("AGL", EntryPoint = "@250")] public static extern PAL_ERROR Destroy(IntPtr hmnuThis);
    }

    internal enum MNT
    {
        MNT_MAINMENUBAR = 1,
        MNT_CONTEXTMENUBAR = 2,
        MNT_SUBMENUENTRY = 3,
        MNT_ENDMENUENTRY = 4,
        MNT_SEPARATORMENUENTRY = 5,
        MNT_FLOATINGCONTEXTMENUBAR = 6,
    };
}
