/*
 * Three states valued 0 to 2: NotLoggedIn, UsingLocalProfile and LoggedIn.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000486")]
public enum ItemValue
{
	[Token(Token = "0x4001C4B")]
	NotLoggedIn,
	[Token(Token = "0x4001C4C")]
	UsingLocalProfile,
	[Token(Token = "0x4001C4D")]
	LoggedIn
}
