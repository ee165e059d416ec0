/*
 * Internal callback with a single IntPtr argument and no return value.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000880")]
internal delegate void RequestConfig(IntPtr data);
