/*
 * Six membership events numbered 0 to 5: Joined, Left, Disconnected, Kicked, Promoted and Closed.
 */
using Il2CppDummyDll;

[Token(Token = "0x20006F0")]
public enum ChannelTarget
{
	[Token(Token = "0x40023CA")]
	Joined,
	[Token(Token = "0x40023CB")]
	Left,
	[Token(Token = "0x40023CC")]
	Disconnected,
	[Token(Token = "0x40023CD")]
	Kicked,
	[Token(Token = "0x40023CE")]
	Promoted,
	[Token(Token = "0x40023CF")]
	Closed
}
