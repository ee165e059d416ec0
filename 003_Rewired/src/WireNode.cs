/*
 * Data-only Unity component holding a collider, sprite renderers and a signed byte id.
 */
using UnityEngine;

public class WireNode : MonoBehaviour
{
	public Collider2D hitbox;

	public SpriteRenderer[] WireColors;

	public SpriteRenderer BaseSymbol;

	/// <summary>
	/// Signed byte, so values range from -128 to 127.
	/// </summary>
	public sbyte WireId;
}
