/*
 * Internal callback receiving one raw IntPtr and giving back no value.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000657")]
internal delegate void NativeVoidCallback20(IntPtr data);
