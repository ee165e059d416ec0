using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Security.Principal;
using System.Security.Permissions;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using System.Security;

namespace System.Net {
    internal class AuthIdentityReal {
        /// <summary>
        /// Byte size of the native AuthIdentity block, computed once for callers that hand its
        /// length to native code.
        /// </summary>
        public static readonly int       Size = Marshal.SizeOf(typeof(AuthIdentity));
        public string                    UserName;
        public int                       UserNameLength;
        public string                    Domain;
        public int                       DomainLength;
        public string                    Password;
        public int                       PasswordLength;
        public int                       Flags;
        private GCHandle                 m_un;
        private GCHandle                 m_dn;
        private GCHandle                 m_pw;


        /*++
            AuthIdentity:

            The constructor creates an Identity object.

        Input:

            AuthIdentity constructor arguments:
                <UserName> - The user name part of the user object.
                <Domain> - The domain part of the user object.
                <Password> - The password part of the user object.

        --*/
        public AuthIdentityReal(string userName, string password, string domain) {
            UserName = userName;
            // A null part is stored as null with a length of zero.
            UserNameLength = userName == null ? 0 : userName.Length;
            Password = password;
            PasswordLength = password == null ? 0 : password.Length;
            Domain = domain;
            DomainLength = domain == null ? 0 : domain.Length;
            Flags = 2;
        }

        public override string ToString() {
            return ValidationHelper.ToString(Domain) + "\\" + ValidationHelper.ToString(UserName) + ":********";
        }

        //
        //
        // makeIdentity - return a StructLayout block for this user object.
        //
        // Returns:
        //
        //    The AuthIdentity block pointing at the pinned user name, domain and password.
        //

        internal unsafe AuthIdentity makeIdentity() {

            // These handles keep all three strings pinned after the method returns. The pointers
            // taken in the fixed block below stay valid only while the handles are held.
            if (!m_un.IsAllocated) m_un = GCHandle.Alloc(UserName  ,GCHandleType.Pinned);
            if (!m_dn.IsAllocated) m_dn = GCHandle.Alloc(Domain, GCHandleType.Pinned);
            if (!m_pw.IsAllocated) m_pw = GCHandle.Alloc(Password,GCHandleType.Pinned);

            fixed (char* pinnedUserName = this.UserName)
            fixed (char* pinnedDomain = this.Domain)
            fixed (char* pinnedPassword = this.Password)
            {
                // Lengths come from the stored length fields, which are zero for a null part.
                AuthIdentity authIdentity = new AuthIdentity(pinnedUserName, UserNameLength, pinnedPassword, PasswordLength, pinnedDomain, DomainLength);
                return authIdentity;
            }

        }

        /// <summary>
        /// Call once, after native code is done with the block from makeIdentity; after this, the
        /// strings it points at may move.
        /// </summary>
        internal void releaseIdentity() {
            if (m_un.IsAllocated) m_un.Free();
            if (m_dn.IsAllocated) m_dn.Free();
            if (m_pw.IsAllocated) m_pw.Free();
        }

    } // class AuthIdentityReal

} // namespace System.Net
