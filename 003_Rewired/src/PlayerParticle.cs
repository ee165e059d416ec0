/*
 * A pooled effect object that hides itself, replays a "Poof" animation, emits a particle burst,
 * picks random drift and spin values, nudges an optional camera by 10 units, and turns itself off
 * when short raycasts touch solid walls or floors. RecycleParticle sets maxDistance and
 * angularVelocity, and FadeIn3 spends angularVelocity on each call, so RecycleParticle should run
 * first for the spin to be non-zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerParticle : PoolableBehavior
{
	public SpriteRenderer myRend;

	public float maxDistance;

	public Vector2 velocity;

	public float angularVelocity;

	private Vector3 offset;

	/// <summary>
	/// Camera moved by the nudge methods; each of them does nothing while this is null.
	/// </summary>
	public Camera TargetCamera { get; set; }

	/// <summary>
	/// Disables the animator and clears and stops the particle system, including child systems,
	/// before deactivating the object.
	/// </summary>
	public void ResetOffsets()
	{
		if (this.GetComponent<Animator>() != null)
		{
			this.GetComponent<Animator>().enabled = false;
		}
		if (this.GetComponent<ParticleSystem>() != null)
		{
			this.GetComponent<ParticleSystem>().Clear(true);
			this.GetComponent<ParticleSystem>().Stop(true);
		}
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Re-enables the animator and restarts "Poof" on layer 0 from normalized time 0.
	/// </summary>
	public void ClearTrail()
	{
		if (this.GetComponent<Animator>() != null)
		{
			this.GetComponent<Animator>().enabled = true;
			this.GetComponent<Animator>().Play("Poof", 0, 0f);
		}
	}

	public void SpawnBurst()
	{
		if (this.GetComponent<ParticleSystem>() != null)
		{
			// The emitted count comes from the first configured burst, so the emission module
			// needs a burst at index 0.
			this.GetComponent<ParticleSystem>().Emit(this.GetComponent<ParticleSystem>().emission.GetBurst(0).maxCount);
		}
	}

	public void RecycleParticle()
	{
		if (this.GetComponent<Animator>() != null)
		{
			this.GetComponent<Animator>().Play("Poof", 0, 0f);
		}
		this.SpawnBurst();
		PlayerParticle component = base.GetComponent<PlayerParticle>();
		// The value falls in the range 40 to 75.
		component.maxDistance = UnityEngine.Random.Range(40f, 75f);
		base.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		if (UnityEngine.Random.Range(0f, 100f) <= 50f)
		{
			base.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		if (UnityEngine.Random.Range(0f, 100f) <= 50f)
		{
			component.transform.position = new Vector3(component.transform.position.x + 0.1f, component.transform.position.y + 0.1f, base.transform.position.z);
		}
		int num = 10;
		// Integer Random.Range excludes its upper bound, so this gives -5 to 4; the branch below
		// pushes it 5 further from zero, so -5 becomes -10, 0 becomes 5 and 4 becomes 9, and the
		// result is never zero.
		component.angularVelocity = (float)UnityEngine.Random.Range(UnityEngine.Mathf.RoundToInt((float)(-(float)num / 2)), UnityEngine.Mathf.RoundToInt((float)num / 2));
		if (component.angularVelocity < 0f)
		{
			component.angularVelocity -= (float)num / 2f;
		}
		else
		{
			component.angularVelocity += (float)num / 2f;
		}
	}

	/// <summary>
	/// Moves the camera 10 units left; ScaleDown moves it right, PlayEmission up, and FadeOut2 and
	/// StopEmission down.
	/// </summary>
	public void ReturnToPool2()
	{
		if (this.TargetCamera != null)
		{
			this.TargetCamera.transform.localPosition = new Vector3(this.TargetCamera.transform.localPosition.x - 10f, this.TargetCamera.transform.localPosition.y, this.TargetCamera.transform.localPosition.z);
		}
	}

	public void ScaleDown()
	{
		if (this.TargetCamera != null)
		{
			this.TargetCamera.transform.localPosition = new Vector3(this.TargetCamera.transform.localPosition.x + 10f, this.TargetCamera.transform.localPosition.y, this.TargetCamera.transform.localPosition.z);
		}
	}

	public void FadeOut2()
	{
		if (this.TargetCamera != null)
		{
			this.TargetCamera.transform.localPosition = new Vector3(this.TargetCamera.transform.localPosition.x, this.TargetCamera.transform.localPosition.y - 10f, this.TargetCamera.transform.localPosition.z);
		}
	}

	public void FadeIn3()
	{
		PlayerParticle component = base.GetComponent<PlayerParticle>();
		// Adds angularVelocity degrees to the z angle on each call and sets x and y to zero.
		component.transform.eulerAngles = new Vector3(0f, 0f, component.transform.eulerAngles.z + component.angularVelocity);
	}

	public void PlayEmission()
	{
		if (this.TargetCamera != null)
		{
			this.TargetCamera.transform.localPosition = new Vector3(this.TargetCamera.transform.localPosition.x, this.TargetCamera.transform.localPosition.y + 10f, this.TargetCamera.transform.localPosition.z);
		}
	}

	public PlayerParticle()
	{
	}

	public void StopEmission()
	{
		if (this.TargetCamera != null)
		{
			this.TargetCamera.transform.localPosition = new Vector3(this.TargetCamera.transform.localPosition.x, this.TargetCamera.transform.localPosition.y - 10f, this.TargetCamera.transform.localPosition.z);
		}
	}

	public void ToggleTrail()
	{
		// Ray length is sprite size × 0.046875 × 10, so a width of 8 gives 3.75 units; the up and
		// down rays use the width and the left and right rays use the height.
		List<RaycastHit2D> list = new List<RaycastHit2D>(Physics2D.RaycastAll(base.transform.position, Vector2.up, this.myRend.size.x * 0.046875f * 10f));
		List<RaycastHit2D> list2 = new List<RaycastHit2D>(Physics2D.RaycastAll(base.transform.position, Vector2.right, this.myRend.size.y * 0.046875f * 10f));
		RaycastHit2D[] list3 = Physics2D.RaycastAll(base.transform.position, Vector2.down, this.myRend.size.x * 0.046875f * 10f);
		RaycastHit2D[] list4 = Physics2D.RaycastAll(base.transform.position, Vector2.left, this.myRend.size.y * 0.046875f * 10f);
		list.AddRange(list2);
		list.AddRange(list3);
		list.AddRange(list4);
		for (int i = 0; i < list.Count; i++)
		{
			// Only non-trigger colliders count; the first hit tagged Wall or Floor, or tagged
			// WallSecret on an inactive object, hides this object and ends the scan.
			if (list[i].collider != null && !list[i].collider.isTrigger && (list[i].collider.tag == "Wall" || list[i].collider.tag == "Floor" || (list[i].collider.tag == "WallSecret" && !list[i].collider.gameObject.activeInHierarchy)))
			{
				base.gameObject.SetActive(false);
				return;
			}
		}
	}
}
