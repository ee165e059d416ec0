/*
 * Picks ReceivePrefab when the task's TargetSystem is Comms and DistributePrefab otherwise, spawns
 * it as a child of this object, and starts the spawned minigame with the same task.
 */
using System;
using UnityEngine;

public class DivertPowerMetagame : Minigame
{
	public Minigame DistributePrefab;

	public Minigame ReceivePrefab;

	public override void Begin(PlayerTask task)
	{
		base.Begin(task);
		GameObject original = (((DivertPowerTask)task).TargetSystem == SystemTypes.Comms) ? this.ReceivePrefab.gameObject : this.DistributePrefab.gameObject;
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original, base.transform.position, base.transform.rotation, base.transform);
		// The spawned object keeps its local x and y, and its local z is set to 0.
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 0f);
		((DivertPowerMinigame)gameObject.GetComponent<Minigame>()).Begin(task);
	}
}
