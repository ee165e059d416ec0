/*
 * Looks up cryptography message strings by integer id or by string key through one shared
 * SRSupport, built from this type and the base name System.Security.Cryptography. Each static
 * method passes its arguments straight to that instance, including any format values. The integer
 * constants below are the ids that callers pass in.
 */
namespace System {
    using System.Resources;
       
    internal sealed class CryptoSR {
    
        /// <summary>
        /// The static field initializer builds this before the class is first used. If the
        /// SRSupport constructor throws, every later use of CryptoSR raises
        /// TypeInitializationException.
        /// </summary>
        static private SRSupport g_sr = new SRSupport(typeof(CryptoSR), "System.Security.Cryptography");

        /// <summary>
        /// The int and string overloads let a caller check for a message by id or by key before
        /// fetching it.
        /// </summary>
        static internal bool HasString(int name) {
            return (g_sr.HasString(name));
        }
        
        static internal bool HasString(string name) {
            return (g_sr.HasString(name));
        }
        
        /// <summary>
        /// args is a params array, so callers can list format values directly. A call with no
        /// values passes an empty array.
        /// </summary>
        static internal string GetString(int resource, params object[] args) {
            return (g_sr.GetString(resource, args));
        }

        static internal string GetString(string key, params object[] args) {
            return (g_sr.GetString(key, args));        
        }

        /// <summary>
        /// Ids run from 0 to 39 with no gaps and no repeats. Each one is an explicit literal, so a
        /// new message needs an unused value chosen by hand, and its position in the list doesn't
        /// matter.
        /// </summary>
        internal const int Cryptography_Config_EncodedOIDError = 0;
        internal const int Cryptography_CSP_AlgKeySizeNotAvailable = 1;
        internal const int Cryptography_CSP_AlgorithmNotAvailable = 2;
        internal const int Cryptography_CSP_CFBSizeNotSupported = 3;
        internal const int Cryptography_CSP_CouldNotAcquire = 4;
        internal const int Cryptography_CSP_CreateKey = 5;
        internal const int Cryptography_CSP_ImportBulkKey = 6;
        internal const int Cryptography_CSP_ExportKey = 7;
        internal const int Cryptography_CSP_NotFound = 8;
        internal const int Cryptography_CSP_MaxSizePKEncrypt = 9;
        internal const int Cryptography_CSP_NoPrivateKey = 10;
        internal const int Cryptography_CSP_OFBNotSupported = 11;
        internal const int Cryptography_CSP_VerifySignature = 12;
        internal const int Cryptography_CSP_WrongKeySpec = 13;
        internal const int Cryptography_HashNotYetFinalized = 14;
        internal const int Cryptography_InsufficientBuffer = 15;
        internal const int Cryptography_InvalidHashSize = 16;
        internal const int Cryptography_InvalidKey_Weak = 17;
        internal const int Cryptography_InvalidKey_SemiWeak = 18;
        internal const int Cryptography_InvalidKeyParameter = 19;
        internal const int Cryptography_InvalidBlockSize = 20;
        internal const int Cryptography_InvalidCipherMode = 21;
        internal const int Cryptography_InvalidDSASignatureSize = 22;
        internal const int Cryptography_InvalidFeedbackSize = 23;
        internal const int Cryptography_InvalidIVSize = 24;
        internal const int Cryptography_InvalidKeySize = 25;
        internal const int Cryptography_InvalidOID = 26;
        internal const int Cryptography_InvalidPaddingMode = 27;
        internal const int Cryptography_InvalidFromXmlString = 28;
        internal const int Cryptography_InvalidKeyContainerName = 29;
        internal const int Cryptography_MissingField = 30;
        internal const int Cryptography_Padding_Win2KEnhOnly = 31;
        internal const int Cryptography_Padding_DecDataTooBig = 32;
        internal const int Cryptography_PKCS7_InvalidPadding = 33;
        internal const int Cryptography_RC2_EKSKS = 34;
        internal const int Cryptography_RC2_EKSKS2 = 35;
        internal const int Cryptography_RC2_EKS40 = 36;
        internal const int Cryptography_SSD_InvalidDataSize = 37;
        internal const int Cryptography_SSE_InvalidDataSize = 38;
        internal const int Cryptography_UnknownError = 39;
    }
}
