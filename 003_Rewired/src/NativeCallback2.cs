/*
 * Internal callback for a raw IntPtr argument, with a void return.
 */
using System;

internal delegate void NativeCallback2(IntPtr pointer);
