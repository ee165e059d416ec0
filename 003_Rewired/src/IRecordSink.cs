/*
 * Internal delegate accepting a native pointer; it returns nothing at all.
 */
using System;

internal delegate void IRecordSink(IntPtr pointer);
