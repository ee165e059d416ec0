/*
 * Unity component holding inspector-assigned references to a cycle button, text and background
 * sprite.
 */
using UnityEngine;

public class ChatModeCycle : MonoBehaviour
{
	public CycleButtonBehaviour chatMode;

	public TextRenderer chatModeText;

	public SpriteRenderer backgroundSprite;
}
