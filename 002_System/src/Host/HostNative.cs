/*
 * Collects host error codes and file-information layouts, and wraps four PAL file-system calls
 * that fill fixed 260-character buffers. GetFullPathName, GetTempPath and GetTempFileName return
 * the PAL status and set the out string to empty when that status is nonzero. GetCurrentDirectory
 * instead passes a nonzero status to __Error.WinIOError. On success, most wrappers build the
 * string from the buffer using the character count the PAL reports in r. GetFullPathName is the
 * exception: it reads the StringBuilder's contents.
 */
using System;

namespace System.Host
{
	internal sealed class HostNative {

		/// <summary>
		/// unchecked is required because these hexadecimal literals exceed int.MaxValue as unsigned
		/// values and are reinterpreted as negative ints. The small decimal codes in the list need
		/// no cast.
		/// </summary>
		internal const int ERROR_FILE_NOT_FOUND = unchecked((int)0x80001000);
		internal const int ERROR_PATH_NOT_FOUND = unchecked((int)0x80001001);
		internal const int ERROR_ACCESS_DENIED = unchecked((int)0x80000004);
		internal const int ERROR_INVALID_HANDLE = unchecked((int)0x80000003);  
		internal const int ERROR_UNIMPLEMENTED = unchecked((int)0x80000008);
		internal const int ERROR_NO_MORE_FILES = unchecked((int)0x80001007); 
		internal const int ERROR_NOT_READY = 21;
		internal const int ERROR_SHARING_VIOLATION = unchecked((int)0x80001008);
		internal const int ERROR_INVALID_PARAMETER = unchecked((int)0x80001006);
		internal const int ERROR_INVALID_NAME  = unchecked((int)0x80003000);        
		internal const int ERROR_FILENAME_EXCED_RANGE = 206;

		internal const int ERROR_DLL_INIT_FAILED = 1114;
		internal const int ERROR_MORE_DATA = unchecked((int)0x8000000C);  
   
		/// <summary>
		/// This is a class rather than a struct, so instances are passed by reference. Each time
		/// value is held as a separate low and high 32-bit field.
		/// </summary>
		internal class FIND_DATA {
			public int dwFileAttributes;
			public int ftCreationTime_dwLowDateTime;
			public int ftCreationTime_dwHighDateTime;
			public int ftLastAccessTime_dwLowDateTime;
			public int ftLastAccessTime_dwHighDateTime;
			public int ftLastWriteTime_dwLowDateTime;
			public int ftLastWriteTime_dwHighDateTime;
			public int nFileSizeHigh;
			public int nFileSizeLow;
			public int dwReserved0;
			public int dwReserved1;
			public String cFileName;
			public String cAlternateFileName;        
		}

		internal static readonly int INVALID_HANDLE_VALUE = -1;
		internal static readonly int NULL = 0;
		internal const int FILE_ATTRIBUTE_DIRECTORY = 0x00000010;

		internal struct FILE_ATTRIBUTE_DATA {
			internal int fileAttributes;
			internal uint ftCreationTimeLow;
			internal uint ftCreationTimeHigh;
			internal uint ftLastAccessTimeLow;
			internal uint ftLastAccessTimeHigh;
			internal uint ftLastWriteTimeLow;
			internal uint ftLastWriteTimeHigh;
			internal int  fileSizeHigh;
			internal int  fileSizeLow;
		}  

		public static int GetFullPathName(String path, out String fullPath) {
			int result, r;
			// The capacity of 260 matches the limit passed to the PAL. The out count r is ignored
			// here, because the result comes from sb.ToString().
			System.Text.StringBuilder sb = new System.Text.StringBuilder(260);
			result = System.PInvoke.PAL.File_GetFullPathName(path, sb, 260, out r);
			if (result != 0) {
				fullPath = String.Empty;
				return result;
			}
			fullPath = sb.ToString();
			return result;
		}

		public static int GetCurrentDirectory(out String fullPath) {
			int result, r;
			Char[] buffer = new Char[260];
			// This is the only wrapper that doesn't return an empty string on failure; it hands a
			// nonzero status to __Error.WinIOError instead.
			result = System.PInvoke.PAL.File_GetCurrentDirectory(buffer, 260, out r);
			if (result != 0) {
				System.IO.__Error.WinIOError(result);
			}
			// r is the character count reported by the PAL. new String throws
			// ArgumentOutOfRangeException if r is larger than the 260-character buffer.
			fullPath = new String(buffer, 0, r);
			return result;
		}  
 
		public static int GetTempPath(out String tempPath) {
			int result, r;
			Char[] buffer = new Char[260];
			result = System.PInvoke.PAL.File_GetTempPath(buffer, 260, out r);
			if (result != 0) {
				tempPath = String.Empty;
				return result;
			}
			tempPath = new String(buffer, 0, r);
			return result;
		}

		public static int GetTempFileName(String path, out String tempFileName)
		{
			int result, r;
			Char[] buffer = new Char[260];
			result = System.PInvoke.PAL.File_GetTempFileName(path, buffer, 260, out r);
			if (result != 0) {
				tempFileName = String.Empty;
				return result;
			}
			tempFileName = new String(buffer, 0, r);
			return result;
		}                                          
	}
}
