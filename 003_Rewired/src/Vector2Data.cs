/*
 * Reference type with float X and Y, so assignments share one object.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000278")]
public class Vector2Data
{
	[Token(Token = "0x4000DF4")]
	[FieldOffset(Offset = "0x8")]
	public float X;

	[Token(Token = "0x4000DF5")]
	[FieldOffset(Offset = "0xC")]
	public float Y;
}
