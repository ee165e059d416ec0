/*
 * Stores a crystal's scene references and tuning values, with no methods of its own.
 */
using UnityEngine;

public class CrystalBehaviour : UiElement
{
	public Transform TargetPosition;
	public SpriteRenderer Renderer;
	public BoxCollider2D Collider;
	public bool CanMove;
	public FloatRange Padding;
	public float XFloatMag;
	public float PieceIndex;
}
