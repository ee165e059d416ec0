/*
 * Turns algorithm names or OIDs into algorithm ids, and converts between OIDs and friendly names,
 * through CRYPTO calls. OidToAlgId first tries CryptoConfig.MapNameToOID and falls back to
 * treating its input as an OID. It then calls _GetAlgIdFromOid, which asks CRYPTO for the id and
 * throws Utils.Error when CRYPTO returns a nonzero status.
 */
namespace System.Security.Cryptography {
    using System;
    using System.Configuration.Assemblies;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using System.Security.Util;
    using System.Security.Permissions;
    using System.PInvoke;


    internal class X509Utils: Object {
        private X509Utils() { }

        internal static int OidToAlgId(string oid) {
            if (oid == null)
                return 0x8004; // CALG_SHA1

            string oidValue = CryptoConfig.MapNameToOID(oid);

            // MapNameToOID returns null for a string it doesn't know as a name, such as a dotted
            // OID, so the input is passed on unchanged.
            if (oidValue == null)
                oidValue = oid;

            return _GetAlgIdFromOid(oidValue);
        }

        internal static int _GetAlgIdFromOid(string oid) {
            // call OID to AlgId mapping API in CommonCrypt
            int algId = 0;
            int hr = CRYPTO.GetAlgIdFromOid (oid, ref algId);

            if (hr != 0)
                throw Utils.Error (hr);

            return algId;
        }

        internal static string _GetFriendlyNameFromOid(string oid) {
            string name = CRYPTO.GetFriendlyNameFromOid (oid);
            return name;
        }

        internal static string _GetOidFromFriendlyName(string name) {
            string oid = CRYPTO.GetOidFromFriendlyName (name);
            return oid;
        }
    }
}
