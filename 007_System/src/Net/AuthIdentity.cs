using System.Runtime.InteropServices;

namespace System.Net {
    /// <summary>
    /// The native credential block SSP.AcquireCredentialsHandle takes: pointers to the pinned
    /// strings with their lengths in chars, and Flags 2 for Unicode strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct AuthIdentity {
        internal char* UserName;
        internal int UserNameLength;
        internal char* Domain;
        internal int DomainLength;
        internal char* Password;
        internal int PasswordLength;
        internal int Flags;

        internal AuthIdentity(char* userName, int userNameLength, char* password, int passwordLength, char* domain, int domainLength) {
            UserName = userName;
            UserNameLength = userNameLength;
            Domain = domain;
            DomainLength = domainLength;
            Password = password;
            PasswordLength = passwordLength;
            Flags = 2;
        }
    }
}
