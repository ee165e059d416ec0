/*
 * Internal delegate with a single IntPtr parameter and a void return.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20004BD")]
internal delegate void QueryCallback(IntPtr data);
