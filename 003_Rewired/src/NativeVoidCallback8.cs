/*
 * Internal delegate with a single IntPtr argument and a void result.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000837")]
internal delegate void NativeVoidCallback8(IntPtr data);
