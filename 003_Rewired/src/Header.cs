/*
 * Two-member enum whose members take the values 0 and 1 in declaration order.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000695")]
public enum Header
{
	[Token(Token = "0x40022BF")]
	Epic,
	[Token(Token = "0x40022C0")]
	External
}
