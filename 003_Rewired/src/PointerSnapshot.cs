/*
 * Two members: Mouse has the value 0 and Touch has the value 1.
 */
using Il2CppDummyDll;

[Token(Token = "0x20003F9")]
public enum PointerSnapshot
{
	[Token(Token = "0x400195E")]
	Mouse,
	[Token(Token = "0x400195F")]
	Touch
}
