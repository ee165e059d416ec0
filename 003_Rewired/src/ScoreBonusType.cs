/*
 * Three members valued 0 to 2: None, Multiplier and Seconds.
 */
using Il2CppDummyDll;

[Token(Token = "0x200031F")]
public enum ScoreBonusType
{
	[Token(Token = "0x400116C")]
	None,
	[Token(Token = "0x400116D")]
	Multiplier,
	[Token(Token = "0x400116E")]
	Seconds
}
