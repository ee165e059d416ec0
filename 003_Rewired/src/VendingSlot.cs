/*
 * Unity component exposing public glass and drink sprite renderers, assignable in the Inspector,
 * plus three float timing constants.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class VendingSlot : MonoBehaviour
{
	public SpriteRenderer GlassImage;

	public SpriteRenderer DrinkImage;

	private const float MinimumAnimationDuration = 0.75f;

	private const float GlowBrightnessPerSecond = 0.05f;

	private const float WaitBeforeClosingSlider = 0.4f;
}
