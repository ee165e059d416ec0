/*
 * Internal delegate with a single IntPtr parameter and a void return.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200055D")]
internal delegate void EventDescriptor(IntPtr data);
