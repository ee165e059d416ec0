using System;

namespace Unity
{
    internal sealed class ThrowStub : ObjectDisposedException
    {
        /// <summary>
        /// Always throws NotSupportedException, so no caller ever sees it return.
        /// </summary>
        public static void ThrowNotSupportedException()
        {
            throw new NotSupportedException();
        }
    }
}
