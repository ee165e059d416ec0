using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

namespace System.IO.Ports
{
    /// <summary>
    /// Mirrors the native structure passed by ref to GetCommState and SetCommState, so field order
    /// and widths must stay as they are. Flags packs the native one-bit fields into a single 32-bit
    /// word.
    /// </summary>
    internal struct DCB
    {
        public UInt32 DCBlength;        /* sizeof(DCB)                     */
        public UInt32 BaudRate;     /* Baudrate at which running       */
        public UInt32 Flags;
        public UInt16 wReserved;          /* Not currently used              */
        public UInt16 XonLim;     /* Transmit XON threshold          */
        public UInt16 XoffLim;    /* Transmit XOFF threshold         */
        public byte ByteSize;        /* Number of bits/byte, 4-8        */
        public byte Parity;          /* 0=Even,1=Odd,2=None             */
        public byte StopBits;        /* 0=1,1=1.5,2=2                   */
        public byte XonChar;         /* Tx and Rx XON character         */
        public byte XoffChar;        /* Tx and Rx XOFF character        */
        public byte ErrorChar;       /* Error replacement character     */
        public byte EofChar;         /* End of file character           */
        public byte EvtChar;         /* Received event character        */
        public UInt16 wReserved1;         /* Fill for now.                   */
    }
}
