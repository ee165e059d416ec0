using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

namespace System.IO.Ports
{
    /// <summary>
    /// A total timeout is multiplier times bytes plus constant, in milliseconds: multiplier 10,
    /// constant 100 and 50 bytes give 600 ms.
    /// </summary>
    internal struct COMMTIMEOUTS
    {
        public Int32 ReadIntervalTimeout;
        public Int32 ReadTotalTimeoutMultiplier;         //Multiplier used for calculating CE Read TimeOut
        public Int32 ReadTotalTimeoutConstant;           // Constant used for calculating CE Read TimeOut
        public Int32 WriteTotalTimeoutMultiplier;        // Multiplier used for calculating CE Write TimeOut
        public Int32 WriteTotalTimeoutConstant;          // Constant used for calculating CE Write TimeOut
    }
}
