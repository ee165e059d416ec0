using System;
using System.Collections.Generic;
using Il2CppDummyDll;

/// <summary>
/// A char is two bytes, so First is at 0x8, Second at 0xA and Pixels at 0xC.
/// </summary>
[Token(Token = "0x20000A8")]
[Serializable]
public class KerningPair
{
	[Token(Token = "0x4000424")]
	[FieldOffset(Offset = "0x8")]
	public char First;

	[Token(Token = "0x4000425")]
	[FieldOffset(Offset = "0xA")]
	public char Second;

	[Token(Token = "0x4000426")]
	[FieldOffset(Offset = "0xC")]
	public int Pixels;

	/// <summary>
	/// What FontDataFactory reads: the glyph this entry adjusts when it comes first in a pair, the
	/// amount added to each such pair, and amounts added by the second glyph's id.
	/// </summary>
	public char character;

	public int OffsetAdjustment;

	public List<int> kernings;
}
