/*
 * Internal delegate taking one raw IntPtr and returning no value.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000847")]
internal delegate void NativeVoidCallback14(IntPtr data);
