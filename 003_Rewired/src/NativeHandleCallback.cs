/*
 * Internal void callback on an IntPtr handle, a separate delegate type.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20005E8")]
internal delegate void NativeHandleCallback(IntPtr handle);
