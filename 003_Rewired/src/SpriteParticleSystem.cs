/*
 * Component storing a sprite, a particle renderer and a material property block.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystemRenderer))]
public class SpriteParticleSystem : MonoBehaviour
{
	public Sprite sprite;

	public ParticleSystemRenderer ParticleRenderer;

	private MaterialPropertyBlock propertyBlock;
}
