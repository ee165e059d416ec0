/*
 * Internal delegate whose one argument is an IntPtr; it returns void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200049E")]
internal delegate void QueryOptions(IntPtr data);
