/*
 * Adds an IsInvalid test shared by the crypto handles, and a provider handle that also keeps its
 * CRYPT_PROV_CTX. SetContext stores the context and copies its m_hProv into the handle. On
 * disposal, ReleaseHandle passes the whole handle object to Utils._ReleaseProvider and then zeroes
 * the pointer.
 */
namespace System.Security.Cryptography
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using System.Runtime.InteropServices;

    internal abstract class SafeCryptoBaseHandle : SafeHandle
    {
        private static readonly IntPtr _invalidHandleValue = new IntPtr(-1);

        protected SafeCryptoBaseHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }

        public override bool IsInvalid {
            // Both IntPtr.Zero, which is the starting value, and -1 count as invalid.
            get { return handle == IntPtr.Zero || handle == _invalidHandleValue; }
        }
    }

    internal sealed class SafeProvHandle : SafeCryptoBaseHandle
    {
        private CRYPT_PROV_CTX ctx;
        private SafeProvHandle(IntPtr handle) : base(true)
        {
            SetHandle(handle);
        }

        internal static SafeProvHandle InvalidHandle {
            get { return new SafeProvHandle(IntPtr.Zero); }
        }

        protected override bool ReleaseHandle()
        {
            Utils._ReleaseProvider (this);
            handle = IntPtr.Zero;
            return true;
        }

        public void SetContext(CRYPT_PROV_CTX c)
        {
            ctx = c;
            // The pointer is copied at this call, so later changes to ctx.m_hProv don't reach the
            // handle.
            SetHandle(ctx.m_hProv);
        }

        public CRYPT_PROV_CTX GetContext ()
        {
            return ctx;
        }
    }
}
