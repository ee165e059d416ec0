using System.Runtime.InteropServices;

namespace System.IO.Ports
{
    /// <remarks>
    /// Windows CE PInvoke Class
    /// </remarks>
    internal static class Comm
    {
        /// <summary>
        /// Every import binds by an ordinal entry point in mscoree, so the entry point rather than
        /// the method name selects the native function and must not change. Return values are
        /// native status codes that callers must check. Read and Write take raw pointers, so their
        /// buffers must stay pinned for the whole call.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#459")]
        public unsafe static extern int CommOpen(ref IntPtr hComm, string resource, int flags);

        [DllImport("mscoree", EntryPoint = "#460")]
        public static extern void CommClose(IntPtr hComm);

        [DllImport("mscoree", EntryPoint = "#461")]
        public static extern int ClearCommBreak(IntPtr hFile);

        /// <summary>
        /// Fills both lpErrors and the COMSTAT queue counts in one call.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#462")]
        public static extern int ClearCommError(IntPtr hComm, ref int lpErrors, ref COMSTAT lpStat);

        [DllImport("mscoree", EntryPoint = "#463")]
        public static extern int EscapeCommFunction(IntPtr hComm, int dwFunc);

        [DllImport("mscoree", EntryPoint = "#464")]
        public static extern int GetCommModemStatus(IntPtr hComm, ref int lpModemStat);

        [DllImport("mscoree", EntryPoint = "#465")]
        public static extern int GetCommProperties(IntPtr hComm, ref COMMPROP lpCommProp);

        /// <summary>
        /// Passed by ref so the same DCB can be read, changed and written back through
        /// SetCommState.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#466")]
        public static extern int GetCommState(IntPtr hComm, ref DCB lpDCB);

        [DllImport("mscoree", EntryPoint = "#467")]
        public static extern int PurgeComm(IntPtr hComm, uint dwFlags);

        [DllImport("mscoree", EntryPoint = "#468")]
        public static extern int SetCommBreak(IntPtr hFile);

        [DllImport("mscoree", EntryPoint = "#469")]
        public static extern int SetCommMask(IntPtr hComm, int dwEvtMask);

        [DllImport("mscoree", EntryPoint = "#470")]
        public static extern int SetCommState(IntPtr hComm, ref DCB lpDCB);

        [DllImport("mscoree", EntryPoint = "#471")]
        public static extern int SetCommTimeouts(IntPtr hComm, ref COMMTIMEOUTS lpCommTimeouts);

        [DllImport("mscoree", EntryPoint = "#472")]
        public static extern int SetupComm(IntPtr hComm, int dwInQueue, int dwOutQueue);

        // The following are new APIs to get the number of the Bytes read from the 
        // port, and a event mask to use with wait Comm event. 
        [DllImport("mscoree", EntryPoint = "@473")]
        public static extern int WaitCommEvent(IntPtr hComm, ref int lpEvtMask);

        //read function
        [DllImport("mscoree", EntryPoint = "@474")]
        public unsafe static extern int Read(IntPtr hComm, byte* buffer, int count, out int BytesRead);

        //We need a new Write API to return the number of the Bytes Written
        [DllImport("mscoree", EntryPoint = "@475")]
        public unsafe static extern int Write(IntPtr hComm, byte* buffer, int count, out int BytesWritten);

        //We need a new API to flush the buffers
        [DllImport("mscoree", EntryPoint = "#476")]
        public static extern int FlushBuffers(IntPtr hComm);

        /// <summary>
        /// The answer comes back through lpIsBluetooth and the return value is the status.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#477")]
        public static extern int IsBluetooth(IntPtr hComm, out bool lpIsBluetooth);

        /// <summary>
        /// The status comes back through error.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#478")]
        public static extern String[] GetPortNames(ref int error);
    }
}
