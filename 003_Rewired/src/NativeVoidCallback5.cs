/*
 * Internal callback type receiving a raw IntPtr, returning nothing.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200083B")]
internal delegate void NativeVoidCallback5(IntPtr data);
