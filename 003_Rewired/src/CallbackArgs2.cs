/*
 * Internal callback that takes an untyped IntPtr and gives back nothing.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200076F")]
internal delegate void CallbackArgs2(IntPtr data);
