/*
 * Single-bit informational flags that combine with OR; with no zero member, an empty set has no
 * name.
 */
using System.Runtime.Versioning;

namespace System.Net
{
    [FlagsAttribute]
    internal enum CertTrust_InfoStatus : int
    {
        HasExactMatchIssuer = 0x00000001,
        HasKeyMatchIssuer = 0x00000002,
        HasNameMatchIssuer = 0x00000004,
        IsSelfSigned = 0x00000008,
        HasPreferredIssuer = 0x00000100,
        HasIssuanceChainPolicy = 0x00000200,
        HasValidNameConstraints = 0x00000400,
        IsComplexChain = 0x00010000
    }
}
