/*
 * Two short fields; size holds their total width, 2 + 2 = 4 bytes.
 */
namespace System.Net
{
    internal struct Linger
    {
        public const int size = 4;
        public short l_onoff;
        public short l_linger;
    }
}
