/*
 * Unity component that tags an object with a resource kind and holds its collider and sprites.
 */
using UnityEngine;

public class SortGameObject : MonoBehaviour
{
	public ResourceKind MyType;

	public Collider2D Collider;

	public SpriteRenderer Image;

	public SpriteRenderer Shadow;

	public enum ResourceKind
	{
		Plant = 0,
		Mineral = 1,
		Animal = 2
	}
}
