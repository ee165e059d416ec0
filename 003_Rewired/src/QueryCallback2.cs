/*
 * Internal callback taking one raw IntPtr; no value comes back.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000603")]
internal delegate void QueryCallback2(IntPtr data);
