/*
 * Internal callback whose only parameter is a raw IntPtr; it returns void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000797")]
internal delegate void CallArgs(IntPtr data);
