using UnityEngine;

/// <summary>
/// Marks a power slider with its slot and the height its wire meets.
/// </summary>
public class SliderID : MonoBehaviour
{
	public SliderPart sliderId;

	public float targetHeight;
}
