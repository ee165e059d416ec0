/*
 * Numbering starts at 1, so default(PortMode) is 0 and matches no named member.
 */
using Il2CppDummyDll;

[Token(Token = "0x20000B1")]
internal enum PortMode
{
	[Token(Token = "0x4000802")]
	Primary = 1,
	[Token(Token = "0x4000803")]
	Secondary
}
