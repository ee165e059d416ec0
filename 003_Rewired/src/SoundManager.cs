using UnityEngine;

/// <summary>
/// Starts sounds: each one is a SoundEffect on its own object under the manager.
/// </summary>
public class SoundManager : DestroyableSingleton<SoundManager>
{
	public SoundEffect PlaySoundImmediate(AudioClip clip, bool loop, float volume, float pitch)
	{
		GameObject gameObject = new GameObject(clip ? clip.name : "Sound");
		gameObject.transform.SetParent(base.transform, false);
		SoundEffect effect = gameObject.AddComponent<SoundEffect>();
		effect.Clip = clip;
		effect.Loop = loop;
		effect.Volume = volume;
		effect.Pitch = pitch;
		return effect;
	}
}
