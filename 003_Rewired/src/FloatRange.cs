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
}
