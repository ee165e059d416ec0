/*
 * Internal delegate receiving one IntPtr and returning nothing.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20004DC")]
internal delegate void RequestKind(IntPtr data);
