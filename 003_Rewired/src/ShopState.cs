/*
 * Four states: NotStarted 0, Started 1, Success 2, Fail 3.
 */
using Il2CppDummyDll;

[Token(Token = "0x200020D")]
public enum ShopState
{
	[Token(Token = "0x4000BAF")]
	NotStarted,
	[Token(Token = "0x4000BB0")]
	Started,
	[Token(Token = "0x4000BB1")]
	Success,
	[Token(Token = "0x4000BB2")]
	Fail
}
