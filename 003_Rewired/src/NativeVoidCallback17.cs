/*
 * Internal callback with a single IntPtr parameter and a void return.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000721")]
internal delegate void NativeVoidCallback17(IntPtr data);
