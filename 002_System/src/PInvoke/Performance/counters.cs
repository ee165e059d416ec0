/*
 * Gates native performance-counter updates behind a flag that is read once, when the type
 * initializes, from an mscoree export. UpdateSimple and Update skip the native call when the flag
 * is false, so a disabled counter costs only a field check.
 */
namespace System.PInvoke.Performance
{
    using System.Diagnostics.Tracing;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;

    internal class Counters
    {
        private static bool m_IsEnabled = _IsEnabled();

        private Counters()
        {
        }

        internal static bool IsEnabled
        {
            get
            {
                return m_IsEnabled;
            }
        }

        internal static void UpdateSimple(CounterId id, int value)
        {
            if (m_IsEnabled)
            {
                _UpdateSimple(id, value);
            }
        }

        internal static void Update(CounterId id, int value)
        {
            if (m_IsEnabled)
            {
                _Update(id, value);
            }
        }

        /// <summary>
        /// EntryPoint "#n" binds to the export by its ordinal rather than by its name.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#71")]
        private static extern bool _IsEnabled();

        [DllImport("mscoree", EntryPoint = "#73")]
        private static extern void _UpdateSimple(CounterId id, int value);

        [DllImport("mscoree", EntryPoint = "#72")]
        private static extern void _Update(CounterId id, int value);
    }
}
