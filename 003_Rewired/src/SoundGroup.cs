/*
 * Unity asset, creatable from the Create menu, holding a list of audio clips.
 */
using UnityEngine;

[CreateAssetMenu]
public class SoundGroup : ScriptableObject
{
	public AudioClip[] Clips;
}
