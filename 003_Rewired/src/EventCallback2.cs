/*
 * Internal callback whose only argument is a raw native IntPtr.
 */
using System;

internal delegate void EventCallback2(IntPtr pointer);
