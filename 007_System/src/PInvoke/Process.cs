/*
 * Binds native calls that start, open, watch, wait for and terminate processes, and that reach a
 * process's main window. Starting or opening a process returns an IntPtr handle that the other
 * calls take, along with Release; the window calls use a separate window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace System.PInvoke {
    internal static class Process {
        /// <summary>
        /// Both launch calls return the new process handle through hProcess, and Execute also
        /// returns a process id through procId.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@498")]
        public static extern int ShellExecute(string file, string verb, string parameters, string directory, IntPtr hwnd, int nShow, uint fMask, out IntPtr hProcess, out int hInstApp);
        [DllImport("mscoree", EntryPoint = "@499")]
        public static extern int Execute(string FileName, string Arguments, bool hInherit, uint creationFlags, string workingDirectory, uint Flags, out IntPtr hProcess, out int procId);

        [DllImport("mscoree", EntryPoint = "#500")]
        public static extern int CurrentGetId(ref int id);
        [DllImport("mscoree", EntryPoint = "#501")]
        public static extern int GetExitCode(IntPtr hProcess, out int ExitCode);
        [DllImport("mscoree", EntryPoint = "#502")]
        public static extern int IsRunning(int procId);
        [DllImport("mscoree", EntryPoint = "#503")]
        public static extern int IsAlive(IntPtr hProcess);
        /// <summary>
        /// Open turns an existing process id into a handle with the requested access, returned
        /// through hProcess.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#504")]
        public static extern int Open(uint fdwAccess, bool fInherit, int IDProcess, out IntPtr hProcess);
        [DllImport("mscoree", EntryPoint = "@505")]
        public static extern int WaitForExit(IntPtr hProcess, int milliseconds);
        [DllImport("mscoree", EntryPoint = "#506")]
        public static extern int Release(IntPtr hProcess);
        [DllImport("mscoree", EntryPoint = "@507")]
        public static extern int WatchingExit(IntPtr hProcess, IntPtr hStopEvent);
        [DllImport("mscoree", EntryPoint = "#508")]
        public static extern int Terminate(IntPtr hProcess, int ExitCode);

        [DllImport("mscoree", EntryPoint = "#509")]
        public static extern int IsResponding(IntPtr hwnd);
        /// <summary>
        /// The window handle returned here is the kind IsResponding and CloseMainWindow take.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@510")]
        public static extern int GetMainWindow(int procId, out IntPtr hWindow);
        [DllImport("mscoree", EntryPoint = "@511")]
        public static extern int CloseMainWindow(IntPtr hWindow);
    }
}
