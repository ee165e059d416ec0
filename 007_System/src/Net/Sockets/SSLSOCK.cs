/*
 * Binds ioctlsocket, which takes input and output byte buffers and reports the bytes written
 * through an out int.
 */
using System.Runtime.InteropServices;

namespace System.Net.Sockets
{
    internal static class SSLSOCK {
        [DllImport("mscoree", EntryPoint = "@410")]
        public static extern int ioctlsocket(int s, uint controlCode, byte[] inBuffer, int inBufferLen, byte[] outBuffer, int outBufferLen, out int outBytesWritten);
    }
}
