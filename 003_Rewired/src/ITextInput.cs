/*
 * GiveFocus and LoseFocus, plus CheckCollision, which tests a Vector2 point and returns bool.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000149")]
public interface ITextInput
{
	[Token(Token = "0x6002E7A")]
	void GiveFocus();

	[Token(Token = "0x6002E7B")]
	void LoseFocus();

	[Token(Token = "0x6002E7C")]
	bool CheckCollision(Vector2 point);
}
