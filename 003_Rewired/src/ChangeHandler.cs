/*
 * Three-way choice valued 0 to 2: NoRelays, AllowRelays and ForceRelays.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000664")]
public enum ChangeHandler
{
	[Token(Token = "0x4002230")]
	NoRelays,
	[Token(Token = "0x4002231")]
	AllowRelays,
	[Token(Token = "0x4002232")]
	ForceRelays
}
