/*
 * Unity component holding a photo's frame and image renderers, hitbox and target color.
 */
using UnityEngine;

public class GamePhotoBehaviour : MonoBehaviour
{
	public SpriteRenderer Frame;
	public SpriteRenderer Image;
	public Collider2D Hitbox;
	public Color TargetColor;
	public static readonly Color InWaterPink;
}
