using UnityEngine;

/// <summary>
/// A task's minigame. Begin keeps the task it is played for, so derived games can read MyTask.
/// </summary>
public class Minigame : MonoBehaviour
{
	public PlayerTask MyTask;

	public virtual void Begin(PlayerTask task)
	{
		this.MyTask = task;
	}
}
