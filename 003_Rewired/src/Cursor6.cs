/*
 * Two-value choice: DontAdvertise is 0 and Advertise is 1.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000570")]
public enum Cursor6
{
	[Token(Token = "0x4001F80")]
	DontAdvertise,
	[Token(Token = "0x4001F81")]
	Advertise
}
