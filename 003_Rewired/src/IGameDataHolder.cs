/*
 * Two HandleDisconnect overloads: one given a player and a reason, one with none.
 */
using Il2CppDummyDll;

[Token(Token = "0x20001A0")]
public interface IGameDataHolder
{
	[Token(Token = "0x60039A6")]
	void HandleDisconnect(PlayerControl player, DisconnectReason reason);

	[Token(Token = "0x60039A7")]
	void HandleDisconnect();
}
