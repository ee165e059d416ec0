/*
 * Stores a ConditionalSprite and a flag; RequireComponent makes Unity add an Image and
 * SpriteRenderer alongside it.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[RequireComponent(typeof(SpriteRenderer))]
public class ConditionalSpriteSetter : MonoBehaviour
{
    public bool ignoreIfNoSpriteForPlatform;

    public ConditionalSprite sprite;
}
