/*
 * Turns the text of a BMFont-style font descriptor into a FontData, and can adjust its kerning
 * amounts from a FontExtensionData. The lines are read in a fixed order: info, common, a padding
 * line, zero or more page lines, a line carrying count=, exactly that many character lines, then
 * kern lines. If a required line prefix or key is missing, the method returns null rather than a
 * partly filled object. Each key is found by a case-insensitive regex search anywhere in its line,
 * so the order of keys within a line does not matter.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.TextCore;

public static class FontDataFactory
{
	/// <summary>
	/// Splits an int into four bytes, with the lowest byte going to x; for example 0x04030201
	/// unpacks to (1, 2, 3, 4).
	/// </summary>
	private static Vector4 UnpackPadding(int value)
	{
		return new Vector4((float)(value & 0xFF), (float)(value >> 8 & 0xFF), (float)(value >> 16 & 0xFF), (float)(value >> 24 & 0xFF));
	}

	public static FontData CreateFontData(TextAsset fnt, FontExtensionData extensionData)
	{
		FontData fontData = new FontData();
		using (StringReader stringReader = new StringReader(fnt.text))
		{
			string text = stringReader.ReadLine();
			// Only size is taken from the info line, and it may be negative.
			if (string.IsNullOrEmpty(text) || !text.StartsWith("info", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			Match match = Regex.Match(text, "size=(-?\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			fontData.Info.Size = int.Parse(match.Groups[1].Value);
			string text2 = stringReader.ReadLine();
			if (string.IsNullOrEmpty(text2) || !text2.StartsWith("common", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			// lineHeight, base, scaleW and scaleH must all appear on the common line; if any one
			// is missing, the whole parse is rejected.
			match = Regex.Match(text2, "lineHeight=(\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			fontData.Common.LineHeight = int.Parse(match.Groups[1].Value);
			match = Regex.Match(text2, "base=(\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			fontData.Common.Base = int.Parse(match.Groups[1].Value);
			match = Regex.Match(text2, "scaleW=(\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			fontData.Common.ScaleW = int.Parse(match.Groups[1].Value);
			match = Regex.Match(text2, "scaleH=(\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			fontData.Common.ScaleH = int.Parse(match.Groups[1].Value);
			string text3 = stringReader.ReadLine();
			if (string.IsNullOrEmpty(text3) || !text3.StartsWith("padding", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			// Takes the first run of four comma-separated integers found anywhere on the padding
			// line.
			match = Regex.Match(text3, "(-?\\d+),(-?\\d+),(-?\\d+),(-?\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			// The packing reorders the values, so the text "1,2,3,4" becomes Padding (2, 1, 4, 3):
			// group 2 goes to x, group 1 to y, group 4 to z and group 3 to w. The round trip keeps
			// a component unchanged only when it lies in 0..255.
			fontData.Info.Padding = UnpackPadding((int.Parse(match.Groups[3].Value) << 24) + (int.Parse(match.Groups[4].Value) << 16) + (int.Parse(match.Groups[1].Value) << 8) + int.Parse(match.Groups[2].Value));
			while (true)
			{
				text = stringReader.ReadLine();
				// The page loop stops at the first line that does not start with "page": the count
				// line, parsed below.
				if (text == null || !text.StartsWith("page", StringComparison.OrdinalIgnoreCase))
				{
					break;
				}
				match = Regex.Match(text, "id=(\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					return null;
				}
				FontPage value = new FontPage
				{
					Id = int.Parse(match.Groups[1].Value)
				};
				fontData.Pages.Add(value.Id, value);
			}
			// text still holds the line that ended the page loop, so the first non-page line must
			// be the one carrying count=.
			match = Regex.Match(text, "count=(\\d+)", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return null;
			}
			fontData.charCount = int.Parse(match.Groups[1].Value);
			// Exactly charCount lines are read as characters, whatever their prefix; with count=0
			// the parser goes straight to kerning.
			for (int i = 0; i < fontData.charCount; i++)
			{
				text = stringReader.ReadLine();
				FontCharacterData fontCharacterData = new FontCharacterData();
				// Every field except chnl is stored; chnl must still be present and numeric, or
				// the parse returns null.
				match = Regex.Match(text, "id=(\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_ID_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.Id = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "x=(\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_X_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.X = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "y=(\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_Y_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.Y = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "width=(-?\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_WIDTH_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.Width = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "height=(-?\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_HEIGHT_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.Height = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "xoffset=(-?\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_XOFFSET_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.XOffset = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "yoffset=(-?\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_YOFFSET_REGEX FAIL");
					// This is the only failure log that also names the font, and it does so only
					// when extension data is supplied.
					Debug.Log(text + " | " + (extensionData != null ? extensionData.FontName : null));
					return null;
				}
				fontCharacterData.YOffset = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "xadvance=(-?\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_XADVANCE_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.XAdvance = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "page=(\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_PAGE_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				fontCharacterData.Page = int.Parse(match.Groups[1].Value);
				match = Regex.Match(text, "chnl=(\\d+)", RegexOptions.IgnoreCase);
				if (!match.Success)
				{
					Debug.Log("COMMON_CHNL_REGEX FAIL");
					Debug.Log(text);
					return null;
				}
				_ = int.Parse(match.Groups[1].Value);
				// Characters are keyed by their glyph id.
				fontData.Characters.Add(fontCharacterData.Id, fontCharacterData);
			}
			string text4 = null;
			// Reads kern lines until the first line that is not a kern line, or the end of the
			// text. Any later lines are not read, and a file with no kern lines is accepted.
			do
			{
				text4 = stringReader.ReadLine();
				FontKerning fontKerning = new FontKerning();
				if (text4 != null && text4.StartsWith("kern", StringComparison.OrdinalIgnoreCase))
				{
					match = Regex.Match(text4, "first=(\\d+)", RegexOptions.IgnoreCase);
					if (!match.Success)
					{
						return null;
					}
					fontKerning.First = int.Parse(match.Groups[1].Value);
					match = Regex.Match(text4, "second=(\\d+)", RegexOptions.IgnoreCase);
					if (!match.Success)
					{
						return null;
					}
					fontKerning.Second = int.Parse(match.Groups[1].Value);
					match = Regex.Match(text4, "amount=(-?\\d+)", RegexOptions.IgnoreCase);
					if (!match.Success)
					{
						return null;
					}
					fontKerning.Amount = int.Parse(match.Groups[1].Value);
					// The final amount is the file amount, plus OffsetAdjustment and
					// kernings[Second] for each pair whose character equals First, minus every
					// Offsets amount whose Character equals First or Second. For example,
					// amount=-2, a pair for 65 with adjustment 1 and kernings[86]=-1, and offsets
					// {65:2} and {86:3} give -2+1-1-5 = -7 for the pair (65, 86).
					if (extensionData != null)
					{
						int num = 0;
						if (extensionData.kernings != null)
						{
							foreach (KerningPair kerning in extensionData.kernings)
							{
								if (kerning.character == fontKerning.First)
								{
									fontKerning.Amount += kerning.OffsetAdjustment;
									if (kerning.kernings != null)
									{
										fontKerning.Amount += kerning.kernings[fontKerning.Second];
									}
								}
							}
						}
						if (extensionData.Offsets != null)
						{
							for (int j = 0; j < extensionData.Offsets.Count; j++)
							{
								// Because of the "or", an entry is subtracted once even when First
								// equals Second.
								if (extensionData.Offsets[j].Character == fontKerning.First || extensionData.Offsets[j].Character == fontKerning.Second)
								{
									num += extensionData.Offsets[j].Amount;
								}
							}
						}
						fontKerning.Amount -= num;
					}
					// Kernings are keyed by the (First, Second) tuple, so the same pair in reverse
					// order is a separate entry.
					fontData.Kernings.Add((fontKerning.First, fontKerning.Second), fontKerning);
				}
			}
			while (text4 != null && text4.StartsWith("kern", StringComparison.OrdinalIgnoreCase));
			stringReader.Close();
		}
		return fontData;
	}
}
