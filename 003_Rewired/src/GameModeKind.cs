/*
 * Three modes valued 0 to 2: LocalGame, OnlineGame and FreePlay.
 */
using Il2CppDummyDll;

[Token(Token = "0x20001E5")]
public enum GameModeKind
{
	[Token(Token = "0x4000AFA")]
	LocalGame,
	[Token(Token = "0x4000AFB")]
	OnlineGame,
	[Token(Token = "0x4000AFC")]
	FreePlay
}
