/*
 * Internal callback receiving one raw IntPtr; nothing is returned.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20004C3")]
internal delegate void EventInfo(IntPtr data);
