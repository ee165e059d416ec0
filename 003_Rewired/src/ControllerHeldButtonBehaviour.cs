/*
 * Unity component storing an action key, player, cooldown sprite and hold-timing fields; no
 * behaviour.
 */
using UnityEngine;
using Rewired;
public class ControllerHeldButtonBehaviour : MonoBehaviour
{
	public GlyphMappings.ActionGlyphKey Action;
	private Player player;
	public SpriteRenderer targetCooldownSprite;
	public float holdDuration;
	private float heldTime;
	private bool isHeld;
}
