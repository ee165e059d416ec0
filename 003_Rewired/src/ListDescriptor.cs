/*
 * Internal callback whose single parameter is an IntPtr; it returns void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000559")]
internal delegate void ListDescriptor(IntPtr data);
