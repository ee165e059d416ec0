/*
 * Unity component storing a name, audio clip, stop flag and volume; it has no behavior.
 */
using UnityEngine;

// Token: 0x0200037E RID: 894
public class SoundStarter : MonoBehaviour
{
	public string Name;

	public AudioClip SoundToPlay;

	public bool StopAll;

	public float Volume;
}
