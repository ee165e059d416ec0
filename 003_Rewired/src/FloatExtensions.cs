using UnityEngine;

public static class FloatExtensions
{
	/// <summary>
	/// A local position at this height on the y axis.
	/// </summary>
	public static Vector3 ToVector(this float y)
	{
		return new Vector3(0f, y, 0f);
	}
}
