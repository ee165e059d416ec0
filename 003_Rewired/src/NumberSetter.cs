/*
 * A Unity component that holds the settings and references for a column of NumberButton entries
 * under a Scroller, linked to a NumberMenu and tagged with a DateUnit. Unity itself calls
 * OnEnable, Start and OnDisable; the other public methods are entry points for callers, and many
 * take the NumberButton concerned.
 */
using System.Collections.Generic;
using UnityEngine;

public class NumberSetter : MonoBehaviour
{
	public NumberButton ButtonPrefab;
	public Scroller ButtonParent;
	/// <summary>
	/// Public fields like this and ButtonHeight are serialized by Unity, so values set in the
	/// Inspector replace the default of 0.
	/// </summary>
	public float ButtonStart;
	public float ButtonHeight;
	/// <summary>
	/// Private and unmarked, so Unity does not serialize it and it stays null until code assigns
	/// it.
	/// </summary>
	private NumberButton[] buttons;
	public NumberMenu parent;
	/// <summary>
	/// With no Inspector value this is DAYS, the enum's zero member.
	/// </summary>
	public NumberSetter.DateUnit dateType;
	private List<UiElement> controllerSelectable;
	public UiElement backButton;

	public void ApplyButtonDefaults(NumberButton button)
	{
	}

	/// <summary>
	/// On first activation Unity runs OnEnable before Start, then again on every re-enable.
	/// </summary>
	private void OnEnable()
	{
	}

	public void RefreshLayout()
	{
	}

	public void ResetSelection()
	{
	}

	public void UpdateDisplay()
	{
	}

	public void SetData(NumberButton button)
	{
	}

	public void SelectButton(NumberButton button)
	{
	}

	public void DeselectButton(NumberButton button)
	{
	}

	public void CloseMenu()
	{
	}

	public void PlayClickSound()
	{
	}

	public void OnButtonHover(NumberButton button)
	{
	}

	public void ShowHighlight()
	{
	}

	public void SaveSelection()
	{
	}

	public void OnButtonPressed(NumberButton button)
	{
	}

	public void ReloadData()
	{
	}

	public void OnButtonReleased(NumberButton button)
	{
	}

	public void ResizeContent()
	{
	}

	public void Start()
	{
	}

	public void ConfirmButton(NumberButton button)
	{
	}

	public void CancelButton(NumberButton button)
	{
	}

	public void OnButtonDrag(NumberButton button)
	{
	}

	public void FocusFirstButton()
	{
	}

	public void ClearSelection()
	{
	}

	private void OnDisable()
	{
	}

	public void EnableInput()
	{
	}

	public void OnButtonEnabled(NumberButton button)
	{
	}

	public void ResetScroll()
	{
	}

	public void SwitchDateUnit()
	{
	}

	public void TrackButtonUsage(NumberButton button)
	{
	}

	public void CommitChanges()
	{
	}

	public void HighlightButton(NumberButton button)
	{
	}

	public void UnhighlightButton(NumberButton button)
	{
	}

	public void OnButtonLongPress(NumberButton button)
	{
	}

	public void ShowCalendar()
	{
	}

	public void OnButtonDoubleClick(NumberButton button)
	{
	}

	public void OnButtonFocus(NumberButton button)
	{
	}

	public void GetSelectedValue()
	{
	}

	public void ReadInput()
	{
	}

	public void OnButtonClicked(NumberButton button)
	{
	}

	public void ConfirmSelection()
	{
	}

	public void ResetToDefaults()
	{
	}

	public void SaveSettings()
	{
	}

	public void LoadSettings()
	{
	}

	public void OnButtonIndexChanged(NumberButton button)
	{
	}

	/// <summary>
	/// Members take values in declared order (DAYS 0, YEARS 1, MONTHS 2), so reordering changes
	/// what stored integers mean.
	/// </summary>
	public enum DateUnit
	{
		DAYS,
		YEARS,
		MONTHS
	}
}
