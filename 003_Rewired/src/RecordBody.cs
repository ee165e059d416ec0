/*
 * Public delegate taking a pointer, a count and a size, returning an IntPtr.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200063A")]
public delegate IntPtr RecordBody(IntPtr pointer, UIntPtr count, UIntPtr size);
