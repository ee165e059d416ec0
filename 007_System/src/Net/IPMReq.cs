/*
 * Two int fields; size holds their total width, 4 + 4 = 8 bytes.
 */
namespace System.Net
{
    internal struct IPMReq
    {
        public const int size = 8;
        public int imr_multiaddr;
        public int imr_interface;
    }
}
