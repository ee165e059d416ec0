/*
 * Process constants plus thin wrappers over System.PInvoke.Process. GetCurrentProcessId turns a
 * failing status into an exception through PalErrors.Check, while GetExitCodeProcess hands the raw
 * status back unchecked.
 */
using System.PInvoke;

namespace System.Diagnostics {
    internal sealed class NativeMethods {
        public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        public const int PROCESS_QUERY_INFORMATION = 0x0400;
        public const int STILL_ACTIVE = 259;
        public const int PROCESS_TERMINATE = 0x00000001;
        public const int SYNCHRONIZE = 0x00100000;
        public const int SEE_MASK_NOCLOSEPROCESS = 0x00000040;
        public const int SEE_MASK_FLAG_NO_UI = 0x00000400;
        public const int STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        /// <summary>
        /// Ors together 0x000F0000, 0x00100000 and 0xFFF, giving 0x001F0FFF.
        /// </summary>
        public const int PROCESS_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | SYNCHRONIZE | 0xFFF;
        public const int SW_HIDE = 0;
        public const int SW_SHOWNORMAL = 1;

        public static int GetExitCodeProcess(IntPtr processHandle, out int exitCode) {
            return System.PInvoke.Process.GetExitCode(processHandle, out exitCode);
        }

        public static int GetCurrentProcessId() {
            int processId = 0;
            int err = System.PInvoke.Process.CurrentGetId(ref processId);
            PalErrors.Check(err);
            return processId;
        }
    }
}
