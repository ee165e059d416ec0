/*
 * Internal delegate with one IntPtr parameter and no return value.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20007E1")]
internal delegate void NativeVoidCallback24(IntPtr data);
