/*
 * Declares static P/Invoke bindings to native cryptographic routines, imported from mscoree by
 * ordinal rather than by name, with no managed logic of their own. The calls pass opaque IntPtr
 * handles. AcquireContext yields a provider handle, and key and hash handles come from
 * GenerateKey_, GetUserKey_, ImportBulkKey_, ImportCspBlob, the ImportKey entries or CreateHash_.
 * Each of the three handle kinds has its own release entry. Most entries return an int and hand
 * their real results back through ref or out parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace System.Security.Cryptography
{
    internal static class CRYPTO
    {
        /// <summary>
        /// The new provider handle is written through pReturnHandle. No CharSet is set, so
        /// Container and Provider are marshalled as ANSI strings.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#420")]
        public static extern int AcquireContext(ref IntPtr pReturnHandle, string Container, string Provider, uint ProvType, uint Flags);

        /// <summary>
        /// The answer comes back through result, and a default-marshalled bool crosses as a
        /// four-byte Win32 BOOL, not a single byte.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#421")]
        public static extern int GetProvParamBool(IntPtr hProvider, uint Param, uint keyNumber, ref bool result);

        /// <summary>
        /// Unlike most entries, the string is the return value and the int comes back through
        /// result.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#422")]
        public static extern string GetProvParamString(IntPtr hProvider, uint Param, ref int result);

        [DllImport("mscoree", EntryPoint = "#423")]
        public static extern int SearchForAlgorithm(IntPtr hProvider, uint Algid, uint keyLength);

        [DllImport("mscoree", EntryPoint = "#424")]
        public static extern string GetDefaultProvider(int ProviderType);

        [DllImport("mscoree", EntryPoint = "#425")]
        public static extern int ImportCspBlob(byte[] rawData, IntPtr hProv, uint flags, ref IntPtr hKey);

        /// <summary>
        /// Algorithm ids are plain int here while entries such as SearchForAlgorithm and
        /// ImportKeyRsa_ take uint, so callers cast to match each signature. The output buffer
        /// comes back through rgbResult.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#426")]
        public static extern int SignValue_(IntPtr hKey, int keyNumber, int calgKey, int calgHash, byte[] rgbHash, int dwFlags, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#427")]
        public static extern int VerifySign_(IntPtr hKey, int calgKey, int calgHash, byte[] rgbHash, byte[] rgbSignature, int dwFlags, ref bool result);

        [DllImport("mscoree", EntryPoint = "#428")]
        public static extern int DecryptKey_(IntPtr hPubKey, byte[] rgbKey, int dwFlags, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#429")]
        public static extern int EncryptKey_(IntPtr hPubKey, byte[] rgbKey, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#430")]
        public static extern int ExportCspBlob_(IntPtr hKey, int blobType, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#431")]
        public static extern int GenerateKey_(IntPtr hProv, int algid, int flags, int keySize, ref IntPtr hKey);

        [DllImport("mscoree", EntryPoint = "#432")]
        public static extern int GetKeyParameter_(IntPtr hKey, uint paramID, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#433")]
        public static extern int GetUserKey_(IntPtr hProv, int keyNumber, ref IntPtr hKey);

        [DllImport("mscoree", EntryPoint = "#434")]
        public static extern int DecryptPKWin2KEnh_(IntPtr hPubKey, byte[] rgbKey, bool fOAEP, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#435")]
        public static extern int EncryptPKWin2KEnh_(IntPtr hPubKey, byte[] rgbKey, bool fOAEP, ref byte[] rgbResult);

        /// <summary>
        /// The new hash handle is written into the parameter named hKey. HashData_, EndHash_ and
        /// ReleaseHash_ take their handle as hHash.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#436")]
        public static extern int CreateHash_(IntPtr hProv, int algid, ref IntPtr hKey);

        [DllImport("mscoree", EntryPoint = "#437")]
        public static extern int CryptDeriveKey_(IntPtr hProv, int algid, int algidHash, byte[] rgbPwd, int dwFlags, byte[] rgbIV, ref byte[] rgbResult);

        /// <summary>
        /// PaddingMode is passed directly as the public enum and crosses as its underlying int
        /// value.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#438")]
        public static extern int DecryptData_(IntPtr hPubKey, byte[] rgb, int ib, int cb, PaddingMode PaddingMode, bool fDone, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#439")]
        public static extern int EncryptData_(IntPtr hPubKey, byte[] rgb, int ib, int cb, PaddingMode PaddingMode, bool fDone, ref byte[] rgbResult);

        [DllImport("mscoree", EntryPoint = "#440")]
        public static extern int EndHash_(IntPtr hHash, ref byte[] rgbResult);

        /// <summary>
        /// No ref output exists here, so any result must land in the caller's own rgb array.
        /// GetNonZeroBytes_ has the same shape.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#441")]
        public static extern int GetBytes_(IntPtr hProv, byte[] rgb);

        [DllImport("mscoree", EntryPoint = "#442")]
        public static extern int GetNonZeroBytes_(IntPtr hProv, byte[] rgb);

        [DllImport("mscoree", EntryPoint = "#443")]
        public static extern int HashData_(IntPtr hHash, byte[] rgbData, int ibStart, int cbSize);

        [DllImport("mscoree", EntryPoint = "#444")]
        public static extern int ImportBulkKey_(IntPtr hProv, int algid, bool useSalt, byte[] rgbKey, ref IntPtr hKey);

        [DllImport("mscoree", EntryPoint = "#445")]
        public static extern int SetKeyParamDw_(IntPtr hPubKey, int param, int dwValue);

        [DllImport("mscoree", EntryPoint = "#446")]
        public static extern int SetKeyParamRgb_(IntPtr hPubKey, int param, byte[] rgbValue);

        /// <summary>
        /// The algorithm id comes back through AlgId, separate from the returned int.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#447")]
        public static extern int GetAlgIdFromOid(string oid, ref int AlgId);

        [DllImport("mscoree", EntryPoint = "#448")]
        public static extern string GetFriendlyNameFromOid(string oid);

        [DllImport("mscoree", EntryPoint = "#449")]
        public static extern string GetOidFromFriendlyName(string oid);

        /// <summary>
        /// RSA components travel as eight separate ref arrays. ImportKeyRsa_ takes the same eight
        /// arrays by value in the same order and returns the key through out hKey.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#450")]
        public static extern int ExportKeyRsa_(IntPtr hKey, uint dwBlobType, ref byte[] Exponent, ref byte[] Modulus, ref byte[] P, ref byte[] Q, ref byte[] dp, ref byte[] dq, ref byte[] InverseQ, ref byte[] d);

        [DllImport("mscoree", EntryPoint = "#451")]
        public static extern int ImportKeyRsa_(IntPtr hProvider, uint Algid, uint dwFlags, byte[] Exponent, byte[] Modulus, byte[] P, byte[] Q, byte[] dp, byte[] dq, byte[] InverseQ, byte[] d, out IntPtr hKey);

        /// <summary>
        /// In this DSA counterpart dwBlobType is int rather than uint. Seven arrays plus counter
        /// come back by ref, and ImportKeyDsa_ takes them by value in matching order.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#452")]
        public static extern int ExportKeyDsa_(IntPtr hKey, int dwBlobType, ref byte[] P, ref byte[] Q, ref byte[] G, ref byte[] Y, ref byte[] X, ref byte[] J, ref byte[] seed, ref int counter);

        [DllImport("mscoree", EntryPoint = "#453")]
        public static extern int ImportKeyDsa_(IntPtr hProvider, uint Algid, uint dwFlags, byte[] P, byte[] Q, byte[] G, byte[] Y, byte[] X, byte[] J, byte[] seed, int counter, out IntPtr hKey);

        /// <summary>
        /// One release entry exists for each handle kind: provider, key and hash.
        /// </summary>
        [DllImport("mscoree", EntryPoint = "#454")]
        public static extern int ReleaseProvider_(IntPtr hProvider);

        [DllImport("mscoree", EntryPoint = "#455")]
        public static extern int ReleaseKey_(IntPtr hKey);

        [DllImport("mscoree", EntryPoint = "#456")]
        public static extern int ReleaseHash_(IntPtr hHash);
    }
}
