/*
 * Pairs a native handle with an integer value, with the handle recorded first.
 */
using Il2CppDummyDll;
using System;

[Token(Token = "0x20000F0")]
internal struct HandleValuePair
{
	[Token(Token = "0x4000BF3")]
	[FieldOffset(Offset = "0x0")]
	public IntPtr Handle;

	[Token(Token = "0x4000BF4")]
	[FieldOffset(Offset = "0x4")]
	public int Value;
}
