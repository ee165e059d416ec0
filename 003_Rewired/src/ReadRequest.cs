/*
 * Internal delegate with a single IntPtr parameter and no return value.
 */
using System;

internal delegate void ReadRequest(IntPtr pointer);
