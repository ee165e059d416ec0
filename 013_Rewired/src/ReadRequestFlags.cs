/*
 * A flags enum in which Value768 equals Value256 combined with Value512, while Value1024 is a
 * separate bit.
 */
using Il2CppDummyDll;
using System;

[Flags]
[Token(Token = "0x20000CB")]
internal enum ReadRequestFlags
{
	[Token(Token = "0x4000B4E")]
	None,
	[Token(Token = "0x4000B4F")]
	Value768 = 768,
	[Token(Token = "0x4000B50")]
	Value1024 = 1024,
	[Token(Token = "0x4000B51")]
	Value256 = 256,
	[Token(Token = "0x4000B52")]
	Value512 = 512
}
