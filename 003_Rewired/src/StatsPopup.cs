/*
 * Unity component with no logic that holds serialized references to two text renderers and a
 * back-button element.
 */
using UnityEngine;

public class StatsPopup : MonoBehaviour
{
	public TextRenderer StatsText;

	public TextRenderer NumbersText;

	public UiElement BackButton;
}
