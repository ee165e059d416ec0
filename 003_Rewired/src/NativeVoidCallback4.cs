/*
 * Internal delegate invoked with one IntPtr; it produces no result.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20007E9")]
internal delegate void NativeVoidCallback4(IntPtr data);
