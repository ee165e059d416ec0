/*
 * Binds the native image list calls. Create returns a new list handle sized cx by cy. Entries are
 * added from images or icons and addressed by integer index for removal and drawing, and Destroy
 * releases the handle. Every call reports its outcome as a returned PAL_ERROR value that the
 * caller has to check.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    internal static class IML
    {
        [DllImport("AGL", EntryPoint = "@118")] public static extern PAL_ERROR Create(out IntPtr himlNew, int cx, int cy);
        [DllImport("AGL", EntryPoint = "@119")] public static extern PAL_ERROR Recreate(IntPtr himlThis, int cx, int cy);
        [DllImport("AGL", EntryPoint = "@120")] public static extern PAL_ERROR AddImageEntry(IntPtr himlThis, IntPtr howSrc);
        [DllImport("AGL", EntryPoint = "@121")] public static extern PAL_ERROR AddIconEntry(IntPtr himlThis, IntPtr hicnSrc);
        [DllImport("AGL", EntryPoint = "@122")] public static extern PAL_ERROR RemoveEntry(IntPtr himlThis, int iimleThis);
        [DllImport("AGL", EntryPoint = "@123")] public static extern PAL_ERROR Draw(IntPtr himlThis, int iimleThis, IntPtr howDest);
        [DllImport("AGL", EntryPoint = "@124")] public static extern PAL_ERROR Destroy(IntPtr himlThis);
        [DllImport("AGL", EntryPoint = "@125")] public static extern PAL_ERROR GetHandle(IntPtr himlThis, out IntPtr himgl);
    }
}
