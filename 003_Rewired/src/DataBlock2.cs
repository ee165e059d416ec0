/*
 * Bit flags where NoFlags is 0 and the only defined flag is 1; test it with bitwise AND.
 */
using System;
using Il2CppDummyDll;

[Flags]
[Token(Token = "0x200086F")]
public enum DataBlock2
{
	[Token(Token = "0x4002781")]
	NoFlags = 0,
	[Token(Token = "0x4002782")]
	NintendoNsaId = 1
}
