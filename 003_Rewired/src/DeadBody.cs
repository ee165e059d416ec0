/*
 * Unity component holding a dead body's report flag, identifiers and collider.
 */
using UnityEngine;

public class DeadBody : MonoBehaviour
{
	public bool Reported;

	public short KillIdx;

	public byte ParentId;

	public Collider2D myCollider;

	public Vector2 BodyCenter
	{
		get
		{
			return default(Vector2);
		}
	}

	public void OnClick()
	{
	}
}
