/*
 * Implementers receive a PlainDoor through SetDoor and return nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000335")]
public interface IDoorListener
{
	[Token(Token = "0x60073D7")]
	void SetDoor(PlainDoor door);
}
