namespace System.Security.Cryptography {
    using System;

    /// <summary>
    /// Frees the native key, hash and provider handles through CRYPTO, and turns its status codes
    /// into exceptions.
    /// </summary>
    internal static class Utils {
        internal static void _FreeHKey(IntPtr hKey) {
            if (hKey != IntPtr.Zero)
                CRYPTO.ReleaseKey_(hKey);
        }

        internal static void _FreeHash(IntPtr hHash) {
            if (hHash != IntPtr.Zero)
                CRYPTO.ReleaseHash_(hHash);
        }

        /// <summary>
        /// Only a context that says so releases its provider.
        /// </summary>
        internal static void _ReleaseProvider(SafeProvHandle hProv) {
            CRYPT_PROV_CTX ctx = hProv.GetContext();
            if (ctx != null && ctx.m_fReleaseProvider && ctx.m_hProv != IntPtr.Zero)
                CRYPTO.ReleaseProvider_(ctx.m_hProv);
        }

        internal static CryptographicException Error(int hr) {
            return new CryptographicException(hr);
        }
    }
}
