/*
 * Binds two native calls that return a ulong counter value and its frequency through out
 * parameters, with a bool result.
 */
using System.Runtime.InteropServices;

namespace System.PInvoke {
    internal static class PerfCounter {
        [DllImport("mscoree", EntryPoint = "#513")]
        public static extern bool QueryPerformanceCounterFrequency(out ulong frequency);
        [DllImport("mscoree", EntryPoint = "#514")]
        public static extern bool QueryPerformanceCounter(out ulong value);
    }
}
