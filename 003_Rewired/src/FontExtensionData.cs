/*
 * Holds per-font tuning data that FontDataFactory.CreateFontData reads while it parses kern lines.
 * The kerning pairs raise a pair's amount when its first character matches, and the offset list
 * lowers the amount of any pair that contains a listed character. The font name appears only in
 * the parser's log message for a failed yoffset line.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Instances are created from Unity's Assets &gt; Create menu under the Project +/Scriptable/Font
/// Data path, with FontExtensionData as the default file name.
/// </summary>
[CreateAssetMenu(fileName = "FontExtensionData", menuName = "Project +/Scriptable/Font Data", order = 1)]
public class FontExtensionData : ScriptableObject
{
	/// <summary>
	/// Used only to label the parser's yoffset failure log; it plays no part in lookups.
	/// </summary>
	public string FontName;
	/// <summary>
	/// For each entry whose character equals a kern line's first id, its OffsetAdjustment is added
	/// to that pair's amount. If the entry's own kernings is not null, it is indexed by the second
	/// id and that value is added too. Several entries for the same character all apply.
	/// </summary>
	public List<KerningPair> kernings;
	/// <summary>
	/// Each entry whose Character equals either id of a kern pair subtracts its Amount from that
	/// pair. For example, offsets {65:2} and {86:3} lower pair (65, 86) by 5, and pair (65, 65) by
	/// 2.
	/// </summary>
	public List<OffsetAdjustment> Offsets;

	public void ApplyKerning(FontData fontData)
	{
	}
	public void ApplyOffsets(FontData fontData)
	{
	}
	public void ApplyGlyphs(FontData fontData)
	{
	}
	public void ApplyMetrics(FontData fontData)
	{
	}
	public void ApplyAtlas(FontData fontData)
	{
	}
	public void ApplyBaseline(FontData fontData)
	{
	}
	public void ApplySpacing(FontData fontData)
	{
	}
	public void ApplyBounds(FontData fontData)
	{
	}
	public void ApplyLayout(FontData fontData)
	{
	}
	public void ValidateKerning(FontData fontData)
	{
	}
	public void ValidateOffsets(FontData fontData)
	{
	}
	public void ValidateGlyphs(FontData fontData)
	{
	}
	public void ValidateMetrics(FontData fontData)
	{
	}
	public void ValidateAtlas(FontData fontData)
	{
	}
	public void ValidateBaseline(FontData fontData)
	{
	}
	public void ValidateSpacing(FontData fontData)
	{
	}
	public void ValidateBounds(FontData fontData)
	{
	}
	public void ValidateLayout(FontData fontData)
	{
	}
	public void MergeKerning(FontData fontData)
	{
	}
	public void MergeOffsets(FontData fontData)
	{
	}
	public void MergeGlyphs(FontData fontData)
	{
	}
	public void MergeMetrics(FontData fontData)
	{
	}
	public void MergeAtlas(FontData fontData)
	{
	}
	public void MergeBaseline(FontData fontData)
	{
	}
	public void MergeSpacing(FontData fontData)
	{
	}
	public void MergeBounds(FontData fontData)
	{
	}
	public void MergeLayout(FontData fontData)
	{
	}
	public void RefreshKerning(FontData fontData)
	{
	}
	public void RefreshOffsets(FontData fontData)
	{
	}
	public void RefreshGlyphs(FontData fontData)
	{
	}
	public void RefreshMetrics(FontData fontData)
	{
	}
	public void RefreshAtlas(FontData fontData)
	{
	}
	public void RefreshBaseline(FontData fontData)
	{
	}
	public void RefreshSpacing(FontData fontData)
	{
	}
	public void RefreshBounds(FontData fontData)
	{
	}
	public void RefreshLayout(FontData fontData)
	{
	}
	public void ResolveKerning(FontData fontData)
	{
	}
	public void ResolveOffsets(FontData fontData)
	{
	}
	public void ResolveGlyphs(FontData fontData)
	{
	}
	public void ResolveMetrics(FontData fontData)
	{
	}
	public void ResolveAtlas(FontData fontData)
	{
	}
	public void ResolveBaseline(FontData fontData)
	{
	}
	public void ResolveSpacing(FontData fontData)
	{
	}
	public void ResolveBounds(FontData fontData)
	{
	}
	public void ResolveLayout(FontData fontData)
	{
	}
	public void ExportKerning(FontData fontData)
	{
	}
	public void ExportOffsets(FontData fontData)
	{
	}
	public void ExportGlyphs(FontData fontData)
	{
	}
	public void ExportMetrics(FontData fontData)
	{
	}
	public void ExportAtlas(FontData fontData)
	{
	}
	public void ExportBaseline(FontData fontData)
	{
	}
	public void ExportSpacing(FontData fontData)
	{
	}
	public void ExportBounds(FontData fontData)
	{
	}
	public void ExportLayout(FontData fontData)
	{
	}
	public void ImportKerning(FontData fontData)
	{
	}
	public void ImportOffsets(FontData fontData)
	{
	}
	public void ImportGlyphs(FontData fontData)
	{
	}
	public void ImportMetrics(FontData fontData)
	{
	}
	public void ImportAtlas(FontData fontData)
	{
	}
	public void ImportBaseline(FontData fontData)
	{
	}
	public void ImportSpacing(FontData fontData)
	{
	}
	public void ImportBounds(FontData fontData)
	{
	}
	public void ImportLayout(FontData fontData)
	{
	}
	public void NormalizeKerning(FontData fontData)
	{
	}
	public void NormalizeOffsets(FontData fontData)
	{
	}
	public void NormalizeGlyphs(FontData fontData)
	{
	}
	public void NormalizeMetrics(FontData fontData)
	{
	}
	public void NormalizeAtlas(FontData fontData)
	{
	}
	public void NormalizeBaseline(FontData fontData)
	{
	}
	public void NormalizeSpacing(FontData fontData)
	{
	}
	public void NormalizeBounds(FontData fontData)
	{
	}
	public void NormalizeLayout(FontData fontData)
	{
	}
	public void MeasureKerning(FontData fontData)
	{
	}
	public void MeasureOffsets(FontData fontData)
	{
	}
	public void MeasureGlyphs(FontData fontData)
	{
	}
	public void MeasureMetrics(FontData fontData)
	{
	}
	public void MeasureAtlas(FontData fontData)
	{
	}
	public void MeasureBaseline(FontData fontData)
	{
	}
	public void MeasureSpacing(FontData fontData)
	{
	}
	public void MeasureBounds(FontData fontData)
	{
	}
	public void MeasureLayout(FontData fontData)
	{
	}
}
