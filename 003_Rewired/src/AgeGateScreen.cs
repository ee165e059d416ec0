/*
 * A component with no logic of its own: public fields for month, day and year text renderers and
 * menu navigation elements.
 */
using System.Collections.Generic;
using UnityEngine;

public class AgeGateScreen : MonoBehaviour
{
	public TextRenderer monthText;

	public TextRenderer dayText;

	public TextRenderer yearText;

	[Header("Menu Navigation")]
	public UiElement BackButton;

	public UiElement DefaultSelection;

	public List<UiElement> selectableObjects;
}
