/*
 * Unity component holding a TextRenderer title, a PassiveButton and a TranslatedImageSet.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200031C")]
public class LanguageButton : MonoBehaviour
{
	[Token(Token = "0x400115E")]
	[FieldOffset(Offset = "0xC")]
	public TextRenderer Title;

	[Token(Token = "0x400115F")]
	[FieldOffset(Offset = "0x10")]
	public PassiveButton Button;

	/// <summary>
	/// Public but hidden from the Unity Inspector, so the editor does not show it.
	/// </summary>
	[Token(Token = "0x4001160")]
	[FieldOffset(Offset = "0x14")]
	[HideInInspector]
	public TranslatedImageSet Language;
}
