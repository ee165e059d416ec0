/*
 * Pairs the error and info flag sets of a certificate trust check.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace System.Net
{
    internal struct CERT_TRUST_STATUS
    {
        public CertTrust_ErrorStatus dwErrorStatus;
        public CertTrust_InfoStatus dwInfoStatus;
    }
}
