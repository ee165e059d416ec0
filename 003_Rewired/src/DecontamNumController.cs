/*
 * Holds inspector-assigned sprite renderers and a sprite array; no logic here.
 */
using UnityEngine;

public class DecontamNumController : MonoBehaviour
{
	public SpriteRenderer[] Images;

	public Sprite[] NumImages;
}
