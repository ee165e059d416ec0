/*
 * Declares protocol flag values, two certificate chain element layouts, and native entry points
 * for acquiring credentials and building authentication contexts. Handles come back as IntPtr and
 * are passed back later to be freed or deleted.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;

namespace System.Net {
    /// <summary>
    /// In each protocol pair the client bit is the higher one, for example PctClient 0x2 and
    /// PctServer 0x1. So ClientMask is 0x800000AA, ServerMask is 0x40000055, and Ssl3Tls is 0xF0.
    /// </summary>
    internal enum SchProtocols
    {
        Zero = 0,
        PctClient = 0x2,
        PctServer = 0x1,
        Pct = (PctClient | PctServer),
        Ssl2Client = 0x8,
        Ssl2Server = 0x4,
        Ssl2 = (Ssl2Client | Ssl2Server),
        Ssl3Client = 0x20,
        Ssl3Server = 0x10,
        Ssl3 = (Ssl3Client | Ssl3Server),
        TlsClient = 0x80,
        TlsServer = 0x40,
        Tls = (TlsClient | TlsServer),
        Ssl3Tls = (Tls | Ssl3),
        /// <summary>
        /// unchecked is needed because 0x80000000 is above int.MaxValue, so UniClient becomes
        /// int.MinValue.
        /// </summary>
        UniClient = unchecked((int)0x80000000),
        UniServer = 0x40000000,
        Unified = (UniClient | UniServer),
        ClientMask = (PctClient | Ssl2Client | Ssl3Client | TlsClient | UniClient),
        ServerMask = (PctServer | Ssl2Server | Ssl3Server | TlsServer | UniServer)
    }

    /// <summary>
    /// Both structs share the same layout: a uint size followed by a pointer-sized field.
    /// </summary>
    internal struct _CERT_CHAIN_ELEMENT {
        public uint cbSize;
        public IntPtr pCertContext;
    }
    internal struct _CERT_CHAIN_ELEMENT_CE {
        public uint cbSize;
        public IntPtr pCertContext;
    }


    internal static class SSP {
        [DllImport("mscoree", EntryPoint = "@414")]
        public static extern int AcquireDefaultCredentials(string pszPackage, out IntPtr phHandle);
        [DllImport("mscoree", EntryPoint = "#415")]
        public static extern int AcquireCredentialsHandle(string pszPackage, ref AuthIdentity pAuthData, out IntPtr phHandle);
        [DllImport("mscoree", EntryPoint = "#416")]
        public static extern void FreeCredentialsHandle(IntPtr hCredHandle);
        /// <summary>
        /// pcbOutput is by ref so the caller's byte count can be updated after pbOutput is filled;
        /// the new context comes back through phNewCtxHandle.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#417")]
        public static extern int InitializeAuthSecurityContext(IntPtr hCredHandle, IntPtr hCtx, string pszTargetName, byte[] pbInput, uint cbInput, out IntPtr phNewCtxHandle, byte[] pbOutput, ref uint pcbOutput);
        [DllImport("mscoree", EntryPoint = "#418")]
        public static extern void DeleteAuthSecurityContext(IntPtr hCtxHandle);
        [DllImport("mscoree", EntryPoint = "#419")]
        public static extern int GetPackageCaps(string pszPackage, out int pcbToken);
    }
}
