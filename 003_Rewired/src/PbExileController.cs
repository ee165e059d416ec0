/*
 * Extends ExileController with public hand sprites, a splash sound and sprite-animation
 * references, adding no logic in this class.
 */
using UnityEngine;

public class PbExileController : ExileController {
    public SpriteRenderer HandSlot;
    public Sprite BadHand;
    public Sprite GoodHand;
    public AudioClip SplashSound;
    public PowerTools.SpriteAnim Sploosher;
    public AnimationClip Sploosh;
}
