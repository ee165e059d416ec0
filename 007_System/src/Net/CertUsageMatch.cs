/*
 * Pairs a CertUsage kind with a CertEnhKeyUse list.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace System.Net
{
    internal struct CertUsageMatch
    {
        public CertUsage dwType;
        public CertEnhKeyUse Usage;
    }
}
