/*
 * Turns a PAL file status into a thrown exception: four known codes each get their own exception
 * type, and every other code becomes an IOException that carries the code.
 */
namespace System.IO {
    using System;
    using System.Host;

    internal static class __Error {
        /// <summary>
        /// Throws the IO exception that a PAL file status stands for.
        /// </summary>
        internal static void WinIOError(int errorCode) {
            // No path returns normally, so a caller's branch ends at this call.
            switch (errorCode) {
            case HostNative.ERROR_FILE_NOT_FOUND:
                throw new FileNotFoundException();
            case HostNative.ERROR_PATH_NOT_FOUND:
                throw new DirectoryNotFoundException();
            case HostNative.ERROR_ACCESS_DENIED:
                throw new UnauthorizedAccessException();
            case HostNative.ERROR_FILENAME_EXCED_RANGE:
                throw new PathTooLongException();
            default:
                throw new IOException(null, errorCode);
            }
        }
    }
}
