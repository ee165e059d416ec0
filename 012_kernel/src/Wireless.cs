/*
 * Starts a program through CoreDll's CreateProcess and reports whether it started. CreateProc
 * creates a ProcessInfo when given null and passes a zeroed 128-byte buffer as the startup-info
 * argument. A nonzero result from CreateProcess yields true.
 */
using System;
using System.Runtime.InteropServices;
namespace kernel
{
	public class Wireless
	{
		[DllImport("CoreDll.DLL", EntryPoint = "CreateProcess", SetLastError = true)]
		private static extern int CreateProcess(string imageName, string cmdLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, int boolInheritHandles, int dwCreationFlags, IntPtr lpEnvironment, IntPtr lpszCurrentDir, byte[] si, ProcessInfo pi);

		[DllImport("CoreDll.dll", EntryPoint = "GetLastError")]
		private static extern int GetLastError();

		public static bool CreateProc(string ExeName, string CmdLine, ProcessInfo pi)
		{
			bool result;
			if (pi == null)
			{
				pi = new ProcessInfo();
			}
			byte[] array = new byte[128];
			result = (Wireless.CreateProcess(ExeName, CmdLine, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, array, pi) != 0);
			return result;
		}
	}
}
