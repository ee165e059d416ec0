/// <summary>
/// Keeps a panel's configuration and state in public fields that callers or serialized data can
/// set: positions for the open and closed states, renderer references for the background, tab and
/// task text, an open flag and a Duration. It derives from DestroyableSingleton parameterized with
/// its own type. Every method returns void and takes no parameters, and all are public except
/// Update. The timer field is private, so only this class's members can change it.
/// </summary>
public class TaskPanelBehaviour : DestroyableSingleton<TaskPanelBehaviour>
{
	public void OpenPanel()
	{
	}

	public void ClosePanel()
	{
	}

	public void RefreshTaskList()
	{
	}

	public void ResetLayout()
	{
	}

	public void PlayOpenSound()
	{
	}

	public void CollapseAll()
	{
	}

	public void ExpandAll()
	{
	}

	public void SortTasks()
	{
	}

	public void FilterTasks()
	{
	}

	public void StopAllTweens()
	{
	}

	public void FocusFirstTask()
	{
	}

	private void Update()
	{
	}

	public void HandleBackButton()
	{
	}

	public void ToggleTabs()
	{
	}

	public void SetTabSelected()
	{
	}

	public void ApplyDefaultStyle()
	{
	}

	public void ClearPending()
	{
	}

	public void NotifyListeners()
	{
	}

	public void LoadTasks()
	{
	}

	public void ToggleOpen()
	{
	}

	public void SaveState()
	{
	}

	public void OnTaskCompleted()
	{
	}

	public void OnTaskAdded()
	{
	}

	public void ResizeTaskText()
	{
	}

	public void SetDurationFromConfig()
	{
	}

	public void PlayCloseSound()
	{
	}

	public void CenterOnScreen()
	{
	}

	public void HighlightTab()
	{
	}

	public void RestoreFocus()
	{
	}

	public void ShowTutorial()
	{
	}

	public void ShowRewardPopup()
	{
	}

	public void HidePanelContents()
	{
	}

	public void ShowTaskText()
	{
	}

	public void PlayIntroAnimation()
	{
	}

	public void ResetScroll()
	{
	}

	public void ShowEmptyState()
	{
	}

	public void HideEmptyState()
	{
	}

	public void ShowCompletionMark()
	{
	}

	public void CloseImmediately()
	{
	}

	public UnityEngine.Vector3 OpenPosition;

	public UnityEngine.Vector3 ClosedPosition;

	public UnityEngine.SpriteRenderer background;

	public UnityEngine.SpriteRenderer tab;

	public TextRenderer TaskText;

	public bool open;

	private float timer;

	public float Duration;
}
