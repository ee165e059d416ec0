/*
 * Holds a HID usage page and a usage as two 16-bit values, page first.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000111")]
internal struct HidUsagePair
{
	[Token(Token = "0x4000C93")]
	[FieldOffset(Offset = "0x0")]
	public ushort UsagePage;
	[Token(Token = "0x4000C94")]
	[FieldOffset(Offset = "0x2")]
	public ushort Usage;
}
