/*
 * Flags for certificate trust errors. Each is a single bit, so several can be set at once, and
 * NoError (0) means none is set.
 */
using System.Runtime.Versioning;

namespace System.Net
{
    [FlagsAttribute]
    internal enum CertTrust_ErrorStatus  : int
    {
        NoError = 0,
        IsNotTimeValid = 0x00000001,
        IsNotTimeNested = 0x00000002,
        IsRevoked = 0x00000004,
        IsNotSignatureValid = 0x00000008,
        IsNotValidForUsage = 0x00000010,
        IsUntrustedRoot = 0x00000020,
        RevocationStatusUnknown = 0x00000040,
        IsCyclic = 0x00000080,
        InvalidExtension = 0x00000100,
        InvalidPolicyConstraints = 0x00000200,
        InvalidBasicConstraints = 0x00000400,
        InvalidNameConstraints = 0x00000800,
        HasNotSupportesNameConstraint = 0x00001000,
        HasNotDefinedNameConstraint = 0x00002000,
        HasNotPermittedNameConstraint = 0x00004000,
        HasExcludedNameConstraint = 0x00008000,
        /// <summary>
        /// These two high bits, 0x01000000 and 0x02000000, come before the CTL flags in source but
        /// above them in value, so the list is not in bit order.
        /// </summary>
        IsOfflineRevocation = 0x01000000,
        NoIssuanceChainPolicy = 0x02000000,
        IsPartialChain = 0x00010000,
        CTLIsNotTimeValid = 0x00020000,
        CTLIsNotSignatureValid = 0x00040000,
        CTLIsNotValidForUsage = 0x00080000,
    }
}
