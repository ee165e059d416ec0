/*
 * Gives callers one static method that always throws NotSupportedException and never returns.
 */
using System;

namespace Unity
{
    internal sealed class ThrowStub : ObjectDisposedException
    {
        private ThrowStub() : base(null) { }

        /// <summary>
        /// Always throws NotSupportedException, so no caller ever sees it return.
        /// </summary>
        public static void ThrowNotSupportedException()
        {
            throw new NotSupportedException();
        }
    }
}
