/*
 * Pairs a count with a raw pointer, so any access needs unsafe code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace System.Net
{
    internal struct CertEnhKeyUse
    {
        public uint cUsageIdentifier;
        public unsafe void* rgpszUsageIdentifier;
    }
}
