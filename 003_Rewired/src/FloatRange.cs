using System;
using UnityEngine;

[Serializable]
public class FloatRange
{
	public float min;
	public float max;
	/// <summary>
	/// Unity serializes only fields, so Last is not saved with min and max.
	/// </summary>
	public float Last { get; private set; }

	public FloatRange(float min, float max)
	{
		this.min = min;
		this.max = max;
	}

	/// <summary>
	/// The value a share t of the way from min to max; t is held to 0..1.
	/// </summary>
	public float Lerp(float t)
	{
		return Mathf.Lerp(this.min, this.max, t);
	}
}
