/*
 * Binds the native timer calls: Create takes a GCHandle to the managed timer and returns a numeric
 * id, which SetEnabled (with an interval in milliseconds) and Destroy then use.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.AGL.Common;

namespace Microsoft.AGL.Forms
{
    internal static class TML
    {
        [DllImport("AGL", EntryPoint = "@238")] public static extern PAL_ERROR Create(GCHandle gchTimer, out uint timid);
        [DllImport("AGL", EntryPoint = "@239")] public static extern PAL_ERROR Destroy(uint timid);
        [DllImport("AGL", EntryPoint = "@240")] public static extern PAL_ERROR SetEnabled(uint timid, int msec, BOOL fEnabled);
    }
}
