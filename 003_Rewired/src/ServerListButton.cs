/*
 * Holds references to a text renderer, a button, a background sprite renderer and a text
 * translator, and overrides a set of pool and lifecycle hooks next to many setters for text and
 * visual state. Every one of these methods has an empty body, so calls from a pool or from other
 * code change nothing on the object. The four public fields are its only state, and no member of
 * this class reads or assigns them.
 */
using Rewired;
using UnityEngine;
using UnityEngine.UI;
using Hazel;
using InnerNet;

public class ServerListButton : PoolableBehavior
{
	/// <summary>
	/// None of these overrides call the base method, so whatever PoolableBehavior does in these
	/// hooks does not run for this type.
	/// </summary>
	public override void OnAcquired()
	{
	}

	public override void OnReleased()
	{
	}

    /// <summary>
    /// Ignores both the string id and the fallback text, so Text keeps its current content.
    /// </summary>
    public void SetTitle(StringNames stringName, string defaultText)
	{
	}

	public override void OnDeactivated()
	{
	}

	public void SetSubtitle(StringNames stringName, string defaultText)
	{
	}

	public void SetDescription(StringNames stringName, string defaultText)
	{
	}

	/// <summary>
	/// The flag is discarded and no field changes.
	/// </summary>
	public void SetSelected(bool value)
	{
	}

	public void SetHighlighted(bool value)
	{
	}

	public void SetHovered(bool value)
	{
	}

	public void SetLabel(StringNames stringName, string defaultText)
	{
	}

	public void SetTooltip(StringNames stringName, string defaultText)
	{
	}

	public override void Reset()
	{
	}

	public void SetCaption(StringNames stringName, string defaultText)
	{
	}

	public void SetEnabledVisual(bool value)
	{
	}

	public void SetInteractable(bool value)
	{
	}

	public void SetLocked(bool value)
	{
	}

	public void SetFocused(bool value)
	{
	}

	public void SetHeader(StringNames stringName, string defaultText)
	{
	}

	public override void UpdateVisuals()
	{
	}

	public override void OnPoolValidate()
	{
	}

	public void SetFooter(StringNames stringName, string defaultText)
	{
	}

	public void SetPressed(bool value)
	{
	}

	public void SetChecked(bool value)
	{
	}

	public override void ApplyLayout()
	{
	}

	public void SetCompact(bool value)
	{
	}

	public void SetPlaceholder(StringNames stringName, string defaultText)
	{
	}

	public void SetTextTranslationId(StringNames stringName, string defaultText)
	{
	}

	public void SetButtonText(StringNames stringName, string defaultText)
	{
	}

	public override void PlayIntro()
	{
	}

	public void SetVisibleState(bool value)
	{
	}

	public override void OnPoolEnable()
	{
	}

	public void SetStatusText(StringNames stringName, string defaultText)
	{
	}

	public void SetHintText(StringNames stringName, string defaultText)
	{
	}

	public void SetErrorText(StringNames stringName, string defaultText)
	{
	}

	public override void OnPoolBecameVisible()
	{
	}

	public override void OnSpawned()
	{
	}

	public void SetPrefixText(StringNames stringName, string defaultText)
	{
	}

	public void SetSuffixText(StringNames stringName, string defaultText)
	{
	}

	public override void PlayOutro()
	{
	}

	public void SetAnimated(bool value)
	{
	}

	public override void OnPoolExit()
	{
	}

	public TextRenderer Text;
	public PassiveButton Button;
	public SpriteRenderer Background;
	public TextTranslator textTranslator;
}
