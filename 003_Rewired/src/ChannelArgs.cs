/*
 * Internal callback type taking one IntPtr and returning no value.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200076B")]
internal delegate void ChannelArgs(IntPtr data);
