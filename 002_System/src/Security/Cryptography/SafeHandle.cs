namespace System.Security.Cryptography {
    using System;
    using System.Threading;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A local handle base, separate from the interop SafeHandle. Close, Dispose and the finalizer
    /// release an owned handle once, with no counting.
    /// </summary>
    internal abstract class SafeHandle : IDisposable {
        protected /* volatile */ IntPtr handle;    // Do not rename

        /// <summary>
        /// Bit 1 means closed and bit 4 means uninitialized. They share one int so that both can
        /// change in one atomic step.
        /// </summary>
        private int _state;  // Closed (1) and uninitialized (4) flags, so we can atomically modify them.

        private bool _ownsHandle;

        protected SafeHandle(IntPtr invalidHandleValue, bool ownsHandle) {
            this.handle = invalidHandleValue;
            this._state = 4;
            this._ownsHandle = ownsHandle;

            // A non-owning handle skips finalization, so the finalizer never releases a handle
            // owned elsewhere.
            if (!ownsHandle)
                GC.SuppressFinalize(this);
        }

        ~SafeHandle() {
            Dispose();
        }

        protected void SetHandle(IntPtr handle) {
            this.handle = handle;
        }

        public bool IsClosed {
            get {
                // In this class, SetHandleAsInvalid and Dispose set this bit.
                return (_state & 1) == 1;
            }
        }

        public void Close() {
            Dispose();
        }

        public void Dispose() {
            int oldState;
            do {
                oldState = _state;
                if ((oldState & 1) == 1)
                    return;
            } while (Interlocked.CompareExchange(ref _state, oldState | 1, oldState) != oldState);
            if (_ownsHandle)
                ReleaseHandle();
        }

        public void SetHandleAsInvalid() {
            // NOTE: This should only be called in a no-allocation, fast-pathnon-interrupt region.
            int oldState, newState;
            // Compare-and-swap retry loop: it sets the closed bit without losing a concurrent
            // change to other bits.
            do {
                oldState = _state;
                newState = oldState | 1;
            } while (Interlocked.CompareExchange(ref _state, newState, oldState) != oldState);
        }

        public abstract bool IsInvalid {
            get;
        }

        // Transition the internal _state field to reflect a handle that doesn't need
        // an explicit call to ReleaseHandle().  This should only be used with the primitive
        // SafeHandle constructor, used primarily by a framework developer to get a "cheap"
        // safe handle variable.
        protected void SetHandleAsUninitialized()
        {
            // Overwrites the whole state with 4, which also clears the closed bit.
            Thread.VolatileWrite(ref _state, 4);
        }

        /// <devdoc>
        /// To be implemented in subclasses.
        /// Any unmanaged resource release code goes here.  You must override this method in a base
        /// class.
        /// </devdoc>
        protected abstract bool ReleaseHandle();
    } // SafeHandle
} // namespace
