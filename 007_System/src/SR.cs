/*
 * Turns a numeric message id and any format arguments into message text by handing both to one
 * shared SRSupport instance.
 */
namespace System {
    /// <summary>
    /// Message lookup for the errors of this library, shaped like RegExRes; the strings are the
    /// "System" resources.
    /// </summary>
    internal sealed class SR {
        /// <summary>
        /// The ids run from 0 to 12 with no gaps, and callers pass them as the resource argument of
        /// GetString.
        /// </summary>
        internal const int InvalidWaveFile = 0;
        internal const int InvalidWaveData = 1;
        internal const int WaveNativeError = 2;
        internal const int NativeFileNotFound = 3;
        internal const int NativePathNotFound = 4;
        internal const int NativeAccessDenied = 5;
        internal const int NativeOutOfMemory = 6;
        internal const int NativeInvalidHandle = 7;
        internal const int NativeSharingViolation = 8;
        internal const int NativeDdeFail = 9;
        internal const int NativeNoAssociation = 10;
        internal const int NativeDllNotFound = 11;
        internal const int NativeBadFormat = 12;

        /// <summary>
        /// This is a static field, so it is built once when SR is first used and every GetString
        /// call shares it.
        /// </summary>
        static SRSupport g_sr = new SRSupport(typeof(SR), "System");
        internal static string GetString(int resource, params object[] args) { return g_sr.GetString(resource, args); }
    }
}
