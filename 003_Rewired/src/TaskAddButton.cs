/*
 * Unity component that holds a task add button's references: a label, an overlay renderer with two
 * sprites for it, the task it stands for and an impostor-task flag. Each method body is empty, so
 * calling one changes no state.
 */
using TMPro;
using UnityEngine;

public class TaskAddButton : MonoBehaviour
{
	private void Awake()
	{
	}

	public void Start()
	{
	}

	public void RefreshTaskState()
	{
	}

	public void UpdateButtonVisuals()
	{
	}

	public void HandleClickAdd()
	{
	}

	public void ShowTaskDetails()
	{
	}

	public void HideTaskDetails()
	{
	}

	public void SetImpostorMode()
	{
	}

	public void ApplyCheckmark()
	{
	}

	public void ApplyExclamation()
	{
	}

	public void ResetButtonColor()
	{
	}

	public void RegisterButtonEvents()
	{
	}

	public void RefreshOverlay()
	{
	}

	public void UpdateTaskCount()
	{
	}

	public void AddTask()
	{
	}

	public void OnAddTaskPressed()
	{
	}

	public void SetButtonInteractable()
	{
	}

	public void OnPointerExit()
	{
	}

	public void OnPointerEnter()
	{
	}

	public void CloseTaskPanel()
	{
	}

	public void ResetTaskState()
	{
	}

	public void ScrollTaskList()
	{
	}

	public void EnableButton()
	{
	}

	public TextRenderer Text;

	public SpriteRenderer Overlay;

	public Sprite CheckImage;

	public Sprite ExImage;

	public PlayerTask MyTask;

	public bool ImpostorTask;

	/// <summary>
	/// HideInInspector keeps this public field serialized but hides it from the Inspector, so it
	/// cannot be assigned there by hand.
	/// </summary>
	[HideInInspector]
	public PassiveButton Button;
}
