/*
 * Unity component holding four public scene references: sprite, 2D body, two colliders.
 */
using UnityEngine;

public class GarbageCanBehaviour : MonoBehaviour
{
	public SpriteRenderer Handle;

	public Rigidbody2D Body;

	public Collider2D Success;

	public Collider2D Hitbox;
}
