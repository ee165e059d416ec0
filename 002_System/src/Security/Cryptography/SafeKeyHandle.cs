/*
 * Owns a key handle. The base Dispose, reached through Close or the finalizer, calls ReleaseHandle
 * once; ReleaseHandle passes the handle to Utils._FreeHKey and then zeroes it.
 */
namespace System.Security.Cryptography
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;

    internal sealed class SafeKeyHandle : SafeCryptoBaseHandle
    {
        internal SafeKeyHandle(IntPtr handle) : base(true)
        {
            SetHandle(handle);
        }

        internal static SafeKeyHandle InvalidHandle {
            // Each access creates a new instance that holds IntPtr.Zero, which IsInvalid reports
            // as invalid.
            get { return new SafeKeyHandle(IntPtr.Zero); }
        }

        protected override bool ReleaseHandle()
        {
            Utils._FreeHKey (handle);
            handle = IntPtr.Zero;
            return true;
        }

        public void SetKey(IntPtr h)
        {
            // Replaces the stored handle. Whatever value is held when Dispose first runs is the
            // one that gets freed.
            SetHandle(h);
        }
    }
}
