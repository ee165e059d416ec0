/*
 * Unity component pairing a float Multiplier with a Collider2D kept in Hitbox.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000329")]
public class LightAffector : MonoBehaviour
{
	[Token(Token = "0x40011A3")]
	[FieldOffset(Offset = "0xC")]
	public float Multiplier;

	[Token(Token = "0x40011A4")]
	[FieldOffset(Offset = "0x10")]
	public Collider2D Hitbox;
}
