/*
 * Four relationship states: NotFriends 0, InviteSent 1, InviteReceived 2, Friends 3.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000785")]
public enum ResourceInfo
{
	[Token(Token = "0x40024F1")]
	NotFriends,
	[Token(Token = "0x40024F2")]
	InviteSent,
	[Token(Token = "0x40024F3")]
	InviteReceived,
	[Token(Token = "0x40024F4")]
	Friends
}
