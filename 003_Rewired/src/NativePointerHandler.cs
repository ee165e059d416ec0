/*
 * Internal void callback on an IntPtr, not implicitly convertible to similar delegates.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20007E5")]
internal delegate void NativePointerHandler(IntPtr pointer);
