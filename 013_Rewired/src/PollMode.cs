/*
 * Lists three states, none, active and paused, numbered 0 through 2.
 */
using Il2CppDummyDll;

[Token(Token = "0x200000A")]
internal enum PollMode
{
	[Token(Token = "0x4000025")]
	None,
	[Token(Token = "0x4000026")]
	Active,
	[Token(Token = "0x4000027")]
	Paused
}
