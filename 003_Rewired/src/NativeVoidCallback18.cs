/*
 * Internal delegate receiving one IntPtr argument; nothing is returned.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000653")]
internal delegate void NativeVoidCallback18(IntPtr data);
