/*
 * Stores per-axis scroll toggles, their glyph action keys and a speed, to be used with the
 * required Scroller.
 */
using UnityEngine;

/// <summary>
/// Adding this component in the editor also adds a Scroller if the GameObject lacks one.
/// </summary>
[RequireComponent(typeof(Scroller))]
public class ManualScrollHelper : MonoBehaviour
{
	public bool doVertical;

	public GlyphMappings.ActionGlyphKey verticalAxis;

	public bool doHorizontal;

	public GlyphMappings.ActionGlyphKey horizontalAxis;

	public float scrollSpeed;

	private Scroller scroller;
}
