/*
 * Internal callback that takes a single IntPtr and returns void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000680")]
internal delegate void NativeVoidCallback3(IntPtr data);
