/*
 * Mirrors the serial port properties record that Comm.GetCommProperties fills by reference. Struct
 * fields are laid out sequentially by default, so their order and widths must match the native
 * layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

namespace System.IO.Ports
{
    internal struct COMMPROP
    {
        public ushort wPacketLength;
        public ushort wPacketVersion;
        public int dwServiceMask;
        public Int32 dwReserved1;
        public Int32 dwMaxTxQueue;
        public Int32 dwMaxRxQueue;
        public Int32 dwMaxBaud;
        public int dwProvSubType;
        public int dwProvCapabilities;
        public int dwSettableParams;
        public int dwSettableBaud;
        public ushort wSettableData;
        public ushort wSettableStopParity;
        public int dwCurrentTxQueue;
        public int dwCurrentRxQueue;
        public int dwProvSpec1;
        public int dwProvSpec2;
        public char wcProvChar;
    }
}
