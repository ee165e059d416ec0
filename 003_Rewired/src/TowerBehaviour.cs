/*
 * Holds two float values and five SpriteRenderer references on a Unity component; Unity calls
 * Update once per frame, but its body is empty, so this class never reads or changes any of these
 * fields.
 */
using Hazel;
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000009")]
public class TowerBehaviour : MonoBehaviour
{
	/// <summary>
	/// This class never writes timer or frameTime, so each stays at its default of 0 unless set
	/// from outside.
	/// </summary>
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC"), Il2CppDummyDll.TokenAttribute(Token = "0x400003C")]
	public float timer;

	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10"), Il2CppDummyDll.TokenAttribute(Token = "0x400003D")]
	public float frameTime;

	/// <summary>
	/// The five renderers are public, so Unity serializes them and they can be assigned in the
	/// Inspector.
	/// </summary>
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14"), Il2CppDummyDll.TokenAttribute(Token = "0x400003E")]
	public SpriteRenderer circle;

	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18"), Il2CppDummyDll.TokenAttribute(Token = "0x400003F")]
	public SpriteRenderer middle1;

	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C"), Il2CppDummyDll.TokenAttribute(Token = "0x4000040")]
	public SpriteRenderer middle2;

	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20"), Il2CppDummyDll.TokenAttribute(Token = "0x4000041")]
	public SpriteRenderer outer1;

	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24"), Il2CppDummyDll.TokenAttribute(Token = "0x4000042")]
	public SpriteRenderer outer2;

	[Il2CppDummyDll.TokenAttribute(Token = "0x60000FF"), Il2CppDummyDll.AddressAttribute(RVA = "0x226E6B0", Offset = "0x226DAB0", VA = "0x1226E6B0")]
	public void Update()
	{

	}
}
