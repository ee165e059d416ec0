/*
 * Extends PoolableBehavior with three inspector-set renderer fields and no logic.
 */
using UnityEngine;

public class LogEntryBubble : PoolableBehavior
{
	public SpriteRenderer HeadImage;

	public SpriteRenderer Background;

	public TextRenderer Text;
}
