/*
 * Unity component holding a target point, a float and a sprite renderer.
 */
using UnityEngine;

public class ArrowBehaviour : MonoBehaviour
{
	public Vector3 target;

	public float perc;

	/// <summary>
	/// Hidden from the Inspector but still public to other scripts.
	/// </summary>
	[HideInInspector]
	public SpriteRenderer image;
}
