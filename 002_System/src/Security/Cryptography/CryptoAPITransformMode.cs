/*
 * Selects encrypt or decrypt, and a zero-initialized value reads as Encrypt.
 */
namespace System.Security.Cryptography
{
    internal enum CryptoAPITransformMode
    {
        Encrypt = 0,
        Decrypt = 1,
    }
}
