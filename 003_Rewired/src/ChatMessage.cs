/*
 * Enum with a single member, DidVote, which takes the default value 0.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000139")]
public enum ChatMessage
{
	[Token(Token = "0x400074E")]
	DidVote
}
