/*
 * Unity component holding a gauge's value, maximum, vertical range, mask sprite and fill ratio.
 */
using UnityEngine;

public class VerticalSpriteGauge : MonoBehaviour
{
	public float Value;

	public float MaxValue;

	public FloatRange YRange;

	public SpriteRenderer Mask;

	private float lastValue;

	public float FillRatio { get; private set; }
}
