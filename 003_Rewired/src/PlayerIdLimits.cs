/*
 * Const bounds for player ids, NoPlayerId 0 and MaxPlayerId 9999999, copied into callers at build
 * time.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000436")]
public static class PlayerIdLimits
{
	[Token(Token = "0x4001B0B")]
	[PlayerIdFieldInfo]
	public const int MaxPlayerId = 9999999;

	[Token(Token = "0x4001B0C")]
	[PlayerIdFieldInfo]
	public const int NoPlayerId = 0;
}
