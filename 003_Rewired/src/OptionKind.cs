/*
 * Internal callback whose only parameter is an IntPtr; returns void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20004E2")]
internal delegate void OptionKind(IntPtr data);
