/*
 * Receives the port status filled by Comm.ClearCommError; field order matters.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

namespace System.IO.Ports
{
    internal struct COMSTAT
    {
        public UInt32 Flags;
        public UInt32 cbInQue;
        public UInt32 cbOutQue;
    }
}
