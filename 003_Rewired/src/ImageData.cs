/*
 * Serializable struct pairing an IconKind value with a Unity Sprite.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x20003B9")]
[Serializable]
public struct ImageData
{
	[Token(Token = "0x40016EA")]
	[FieldOffset(Offset = "0x0")]
	public IconKind Name;

	[Token(Token = "0x40016EB")]
	[FieldOffset(Offset = "0x4")]
	public Sprite Sprite;
}
