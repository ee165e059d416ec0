/*
 * Read-only description of a region: a name, a ping server, an array of ServerEntry items and a
 * StringNames value, plus Duplicate, which yields another IRegionInfo.
 */
using Il2CppDummyDll;

[Token(Token = "0x20001AF")]
public interface IRegionInfo
{
	[Token(Token = "0x17000168")]
	string Name { [Token(Token = "0x6003AF1")] get; }

	[Token(Token = "0x17000169")]
	string PingServer { [Token(Token = "0x6003AF2")] get; }

	[Token(Token = "0x1700016A")]
	ServerEntry[] Servers { [Token(Token = "0x6003AF3")] get; }

	[Token(Token = "0x1700016B")]
	StringNames TranslateName { [Token(Token = "0x6003AF4")] get; }

	[Token(Token = "0x6003AF5")]
	IRegionInfo Duplicate();
}
