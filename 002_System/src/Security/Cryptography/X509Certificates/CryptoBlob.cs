/*
 * Pairs a length with a raw byte pointer, and nothing here frees it.
 */
namespace System.Security.Cryptography.X509Certificates
{
    internal struct CryptoBlob
    {
        internal uint length;
        internal unsafe byte* data;
    }
}
