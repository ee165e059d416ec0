/*
 * Internal delegate that takes a count and a size as UIntPtr and returns an IntPtr.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200062F")]
internal delegate IntPtr NodeRef(UIntPtr count, UIntPtr size);
