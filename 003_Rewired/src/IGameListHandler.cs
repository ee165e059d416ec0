/*
 * One method that takes an InnerNetClient game-list receiver and a list of GameListing entries.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using InnerNet;

[Token(Token = "0x20001E8")]
public interface IGameListHandler
{
	[Token(Token = "0x60042DC")]
	void HandleList(InnerNetClient.IGameListReceiver receiver, List<GameListing> listings);
}
