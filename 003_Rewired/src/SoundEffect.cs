using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A playing sound. The callbacks given to AddUpdate run on each of its updates.
/// </summary>
public class SoundEffect : MonoBehaviour
{
	public AudioClip Clip;

	public bool Loop;

	public float Volume;

	public float Pitch;

	private readonly List<Action<SoundEffect>> updates = new List<Action<SoundEffect>>();

	public void AddUpdate(Action<SoundEffect> update)
	{
		this.updates.Add(update);
	}

	private void Update()
	{
		foreach (Action<SoundEffect> update in this.updates)
		{
			update(this);
		}
	}
}
