/*
 * Binds native calls that read, set, show or hide the cursor by its AGL_CURSORID. Results come
 * back only as PAL_ERROR codes, with no exception thrown.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// The cursor shown over every window.
    /// </summary>
    internal static class CURS
    {
        [DllImport("AGL", EntryPoint = "@184")] public static extern PAL_ERROR Get(out AGL_CURSORID cursorid);
        [DllImport("AGL", EntryPoint = "@185")] public static extern PAL_ERROR Set(AGL_CURSORID cursorid);
        [DllImport("AGL", EntryPoint = "@186")] public static extern PAL_ERROR Show(BOOL fShow);
    }
}
