using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A bitmap font as FontDataFactory reads it from its descriptor: the info and common lines, the
/// pages, the glyphs by id and the kerning amounts by (first, second) glyph pair.
/// </summary>
public class FontData
{
	public FontInfo Info = new FontInfo();

	public FontCommon Common = new FontCommon();

	public Dictionary<int, FontPage> Pages = new Dictionary<int, FontPage>();

	public int charCount;

	public Dictionary<int, FontCharacterData> Characters = new Dictionary<int, FontCharacterData>();

	public Dictionary<(int, int), FontKerning> Kernings = new Dictionary<(int, int), FontKerning>();

	public class FontInfo
	{
		public int Size;

		public Vector4 Padding;
	}

	public class FontCommon
	{
		public int LineHeight;

		public int Base;

		public int ScaleW;

		public int ScaleH;
	}
}

public class FontPage
{
	public int Id;
}

public class FontCharacterData
{
	public int Id;

	public int X;

	public int Y;

	public int Width;

	public int Height;

	public int XOffset;

	public int YOffset;

	public int XAdvance;

	public int Page;
}

public class FontKerning
{
	public int First;

	public int Second;

	public int Amount;
}
