namespace System.Net {
    internal static class ValidationHelper {
        /// <summary>
        /// The value as text for a trace line, "(null)" for none.
        /// </summary>
        internal static string ToString(object objectValue) {
            return objectValue == null ? "(null)" : objectValue.ToString();
        }
    }
}
