/*
 * A Unity component that holds a background pulse, a sabotage text, counter areas, and collider
 * query state.
 */
using UnityEngine;

public class MapCountOverlay : MonoBehaviour
{
	public AlphaPulse BackgroundColor;

	public TextRenderer SabotageText;

	public CounterArea[] CountAreas;

	private Collider2D[] hitBuffer;

	private ContactFilter2D contactFilter;

	private float timer;

	private bool sabotageActive;
}
