/*
 * Internal callback taking one raw native pointer and returning nothing.
 */
using System;

internal delegate void EventAddArgs(IntPtr pointer);
