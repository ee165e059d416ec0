using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    /// <summary>
    /// Clipboard calls. SetData with a negative AGL_SETCLIPSPECIAL format resets or closes the
    /// clipboard; GetData with a null buffer reports the size in cb.
    /// </summary>
    internal static class CLIP
    {
        [DllImport("AGL", EntryPoint = "@166", CharSet = CharSet.Unicode)] public static extern PAL_ERROR GetFormatFromString(string strFormat, out int format);
        [DllImport("AGL", EntryPoint = "@167", CharSet = CharSet.Unicode)] public static extern PAL_ERROR GetStringFromFormat(int format, char[] rgwch, ref int cch);
        [DllImport("AGL", EntryPoint = "@168", CharSet = CharSet.Unicode)] public static extern PAL_ERROR GetClipboardFormats(ref int cfmt, int[] rgfmt);
        [DllImport("AGL", EntryPoint = "@169", CharSet = CharSet.Unicode)] public static extern PAL_ERROR GetData(int format, ref int cb, byte[] rgb);
        [DllImport("AGL", EntryPoint = "@170", CharSet = CharSet.Unicode)] public static extern PAL_ERROR SetData(int format, int cb, byte[] rgb);
    }
}
