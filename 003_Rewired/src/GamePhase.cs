/*
 * Phase stored in one byte: NotStarted 0, Started 1, Ended 2, Destroyed 3.
 */
using Il2CppDummyDll;

[Token(Token = "0x200045B")]
public enum GamePhase : byte
{
	[Token(Token = "0x4001BDB")]
	NotStarted,
	[Token(Token = "0x4001BDC")]
	Started,
	[Token(Token = "0x4001BDD")]
	Ended,
	[Token(Token = "0x4001BDE")]
	Destroyed
}
