/*
 * Binds three connection functions from mscoree by export ordinal.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace System.Net
{
    internal static class ConnMgr
    {
        [DllImport("mscoree", EntryPoint = "@411")]
        public static extern int EstablishConnectionForUrl(string pszUrl, out int ec);

        [DllImport("mscoree", EntryPoint = "@412")]
        public static extern int GetProxyInformation(int hConn, char[] pBuffer, ref int pcchBuffer, out bool pfBypassOnLocal);

        [DllImport("mscoree", EntryPoint = "@413")]
        public static extern void ReleaseConnection(int hConn);
    }
}
