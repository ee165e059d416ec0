/*
 * Binds socket calls, host-name and address conversion, socket options, and a hash and random-data
 * helper to native entry points in the mscoree library. Each member is an extern with no managed
 * body. Callers pass sockets as plain ints, socket addresses as packed byte arrays with separate
 * lengths, and their own buffers for the native side to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace System.Net
{
    internal static class OSSOCK {
        [DllImport("mscoree", EntryPoint = "@381")]
        public static extern int startup();
        [DllImport("mscoree", EntryPoint = "@382")]
        public static extern int cleanup();
        /// <summary>
        /// These helpers take and return unsigned 16- or 32-bit values, so a port or address word
        /// changes byte order without sign extension.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@383")]
        public static extern ushort ntohs(ushort netshort);
        [DllImport("mscoree", EntryPoint = "@384")]
        public static extern ushort htons(ushort hostshort);
        [DllImport("mscoree", EntryPoint = "@385")]
        public static extern uint htonl(uint hostlong);
        [DllImport("mscoree", EntryPoint = "@386")]
        public static extern uint ntohl(uint netlong);

        /// <summary>
        /// The extra ref int rc lets the native call write back a second int beside its return
        /// value.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@387")]
        public static extern int socket(int af, int type, int proto, ref int rc);
        [DllImport("mscoree", EntryPoint = "@388")]
        public static extern int connect(int s, byte[] name, int namelen);
        [DllImport("mscoree", EntryPoint = "@389")]
        public static extern int closesocket(int s);
        [DllImport("mscoree", EntryPoint = "@390")]
        public static extern int bind(int s, byte[] name, int namelen);
        /// <summary>
        /// namelen is by ref so the native call can update the caller's length after filling name;
        /// accept and recvfrom do the same.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@391")]
        public static extern int getsockname(int s, byte[] name, ref int namelen);
        [DllImport("mscoree", EntryPoint = "@392")]
        public static extern int shutdown(int s, int how);
        [DllImport("mscoree", EntryPoint = "@393")]
        public static extern int listen(int s, int backlog);
        [DllImport("mscoree", EntryPoint = "@394")]
        public static extern int accept(int s, byte[] name, ref int namelen, ref int rc);

        /// <summary>
        /// The whole array goes in together with offset and len, so a slice can be sent or received
        /// without first being copied into a new array.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@395")]
        public static extern int recv(int s, Array buf, int offset, int len, int flags, ref int rc);
        [DllImport("mscoree", EntryPoint = "@396")]
        public static extern int send(int s, Array buf, int offset, int len, int flags, ref int rc);
        [DllImport("mscoree", EntryPoint = "@397")]
        public static extern int sendto(int s, Array buf, int offset, int len, int flags, byte[] name, int namelen, ref int rc);
        [DllImport("mscoree", EntryPoint = "@398")]
        public static extern int recvfrom(int s, Array buf, int offset, int len, int flags, byte[] name, ref int namelen, ref int rc);

        /// <summary>
        /// The pointer returned through info is opaque here; freeaddrinfo takes the same void*
        /// type, and both need an unsafe context.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@399")]
        public static extern unsafe int GetAddrInfo(string hostname, string servname, out void* info);
        [DllImport("mscoree", EntryPoint = "@400")]
        public static extern int getnameinfo(byte[] sa, int salen, char[] host,int hostlen,char[] serv,int servlen, int flags);
        [DllImport("mscoree", EntryPoint = "@401")]
        public static extern unsafe void freeaddrinfo(void* info);
        [DllImport("mscoree", EntryPoint = "@402")]
        public static extern int StringToAddress(string address, int af, byte[] addr, ref int addrLen);
        [DllImport("mscoree", EntryPoint = "@403")]
        public static extern int AddressToString(byte[] addr, int addrLen, char[] addressString, ref int addressLength);
        [DllImport("mscoree", EntryPoint = "@404")]
        public static extern int gethostname(byte[] buf, ref int bufSize, ref int rc);

        /// <summary>
        /// Both setsockopt overloads bind to one entry point, one taking a raw byte pointer and one
        /// a managed byte array, with optlen giving the byte count.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@405")]
        public static extern unsafe int setsockopt(int s, int level, int optname, byte* optval, int optlen);
        [DllImport("mscoree", EntryPoint = "@405")]
        public static extern int setsockopt(int s, int level, int optname, byte[] optval, int optlen);
        /// <summary>
        /// The four getsockopt overloads share one entry point and differ only in optval's type:
        /// Linger, byte array, int or IPMReq, with optlen by ref in each.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@406")]
        public static extern int getsockopt(int s, int level, int optname, ref Linger optval, ref int optlen);
        [DllImport("mscoree", EntryPoint = "@406")]
        public static extern int getsockopt(int s, int level, int optname, byte[] optval, ref int optlen);
        [DllImport("mscoree", EntryPoint = "@406")]
        public static extern int getsockopt(int s, int level, int optname, ref int optval, ref int optlen);
        [DllImport("mscoree", EntryPoint = "@406")]
        public static extern int getsockopt(int s, int level, int optname, ref IPMReq optval, ref int optlen);
        [DllImport("mscoree", EntryPoint = "@407")]
        public static extern int select(int[] readfds, int[] writefds, int[] exceptfds, int[] timeval, ref int rc);

        /// <summary>
        /// The output buffer is allocated by the caller and the call reports only a bool, so
        /// outputData must already be large enough.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "@408")]
        public static extern bool md5HashData(byte[] inputData, uint inputLength, byte[] outputData);
        [DllImport("mscoree", EntryPoint = "@409")]
        public static extern bool genRandomData(byte[] outputData, uint length);
    }
}
