/*
 * Internal delegate whose only argument is an IntPtr; it returns nothing.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200084B")]
internal delegate void NativeVoidCallback2(IntPtr data);
