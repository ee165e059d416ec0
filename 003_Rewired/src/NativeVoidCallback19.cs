/*
 * Internal callback type taking an untyped IntPtr and returning void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000843")]
internal delegate void NativeVoidCallback19(IntPtr data);
