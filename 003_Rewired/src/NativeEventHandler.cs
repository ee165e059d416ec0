/*
 * Internal void callback taking an IntPtr; it is a distinct delegate type.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000731")]
internal delegate void NativeEventHandler(IntPtr handle);
