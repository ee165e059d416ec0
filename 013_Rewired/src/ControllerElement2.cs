/*
 * Names an unset value followed by five ordered positions, numbered 0 through 5 by default.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000103")]
internal enum ControllerElement2
{
	[Token(Token = "0x4000C4F")]
	None,
	[Token(Token = "0x4000C50")]
	First,
	[Token(Token = "0x4000C51")]
	Second,
	[Token(Token = "0x4000C52")]
	Third,
	[Token(Token = "0x4000C53")]
	Fourth,
	[Token(Token = "0x4000C54")]
	Fifth
}
