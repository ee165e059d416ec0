/*
 * Internal delegate receiving a single IntPtr argument and returning void.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20008B9")]
internal delegate void CallbackRequest(IntPtr data);
