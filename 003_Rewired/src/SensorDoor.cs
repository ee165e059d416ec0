/*
 * Animates a two-part door by sweeping both halves' horizontal scale from 1 to -1 over
 * OpenDuration seconds while Opening is set. The private progress field is the shared state:
 * Update advances it, while the public reset and force methods snap it to 0 (scale 1) or 1 (scale
 * -1). ToggleDoor starts the sweep, and CalculateOpenRatio and ReleaseDoorLock stop it at the
 * flipped end. Materials follow the scale only when SetUvs runs.
 */
using UnityEngine;

public class SensorDoor : MonoBehaviour
{
	private void Update()
	{
		if (!this.Opening)
		{
			return;
		}
		// With OpenDuration 2 and a 0.5 s frame, progress rises 0.25 per frame: 0.25 gives x =
		// 0.5, 0.5 gives x = 0, and once clamped at 1 the halves stay at x = -1 until Opening is
		// cleared.
		this.progress += Time.deltaTime / this.OpenDuration;
		this.progress = Mathf.Clamp01(this.progress);
		this.LeftSide.transform.localScale = new Vector3(Mathf.Lerp(1f, -1f, this.progress), 1f, 1f);
		this.RightSide.transform.localScale = new Vector3(Mathf.Lerp(1f, -1f, this.progress), 1f, 1f);
	}

	private void ApplyStartScale()
	{
		this.LeftSide.transform.localScale = new Vector3(1f, 1f, 1f);
		this.RightSide.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	private void ApplyFlippedScale()
	{
		this.LeftSide.transform.localScale = new Vector3(-1f, 1f, 1f);
		this.RightSide.transform.localScale = new Vector3(-1f, 1f, 1f);
	}

	public void ResetDoor()
	{
		this.progress = 0f;
		this.ApplyStartScale();
	}

	private void BeginClosing()
	{
		this.Opening = false;
		this.LeftSide.gameObject.layer = 9;
		this.RightSide.gameObject.layer = 9;
	}

	private void BeginOpening()
	{
		// Opening is what lets Update advance progress; BeginClosing clears it and moves both
		// halves to layer 9.
		this.Opening = true;
		this.LeftSide.gameObject.layer = 0;
		this.RightSide.gameObject.layer = 0;
	}

	public void ForceOpen()
	{
		// Opening is left as it is, so if it is still set, the next Update resumes the sweep from
		// 0.
		this.progress = 0f;
		this.ApplyStartScale();
	}

	public void ForceClose()
	{
		this.progress = 1f;
		this.ApplyFlippedScale();
	}

	public void ToggleDoor()
	{
		this.BeginOpening();
		this.ApplyStartScale();
		this.progress = 0f;
	}

	public void RefreshSprites()
	{
		SoundEffect soundEffect;
		if (this.Opening)
		{
			soundEffect = SoundManager.Instance.PlaySoundImmediate(this.OpenSound, false, 0.8f, 1f);
		}
		else
		{
			soundEffect = SoundManager.Instance.PlaySoundImmediate(this.CloseSound, false, 0.8f, 1f);
		}
		// The callback sets the effect's position to the door's position whenever the effect runs
		// it.
		soundEffect.AddUpdate(delegate(SoundEffect effect)
		{
			effect.transform.position = base.transform.position;
		});
	}

	public void ResetSprites()
	{
		this.SetUvs();
	}

	public void SnapDoorClosed()
	{
		this.SetUvs();
	}

	private void UpdateBothUvs()
	{
		// Left takes only the negative part of the shared scale and right only the positive part:
		// at x = -1, left gets ScrollX 81.44 and SizeX 1 while right gets 17.34 and 0; at x = 1,
		// right gets -46.76 and 1.
		float num = Mathf.Min(this.LeftSide.transform.localScale.x, 0f);
		this.LeftSide.material.SetFloat("_ScrollX", -num * 64.1f + 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", Mathf.Abs(num));
		float num2 = Mathf.Max(this.RightSide.transform.localScale.x, 0f);
		this.RightSide.material.SetFloat("_ScrollX", -num2 * 64.1f + 17.34f);
		this.RightSide.material.SetFloat("_SizeX", Mathf.Abs(num2));
	}

	private void UpdateLeftUvs()
	{
		float num = Mathf.Min(this.LeftSide.transform.localScale.x, 0f);
		this.LeftSide.material.SetFloat("_ScrollX", -num * 64.1f + 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", Mathf.Abs(num));
		this.RightSide.material.SetFloat("_ScrollX", 17.34f);
		this.RightSide.material.SetFloat("_SizeX", 0.429f);
	}

	private void UpdateRightUvs()
	{
		float num = Mathf.Max(this.RightSide.transform.localScale.x, 0f);
		this.LeftSide.material.SetFloat("_ScrollX", 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", 0.429f);
		this.RightSide.material.SetFloat("_ScrollX", -num * 64.1f + 17.34f);
		this.RightSide.material.SetFloat("_SizeX", Mathf.Abs(num));
	}

	private void ApplyLeftOpenUvs()
	{
		this.LeftSide.material.SetFloat("_ScrollX", -1f * 64.1f + 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", Mathf.Abs(1f));
		this.RightSide.material.SetFloat("_ScrollX", 17.34f);
		this.RightSide.material.SetFloat("_SizeX", 1f);
	}

	private void ApplyRightOpenUvs()
	{
		this.LeftSide.material.SetFloat("_ScrollX", 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", 1f);
		this.RightSide.material.SetFloat("_ScrollX", -1f * 64.1f + 17.34f);
		this.RightSide.material.SetFloat("_SizeX", Mathf.Abs(1f));
	}

	public void PauseDoor()
	{
		this.SetUvs();
	}

	public void OnEnable()
	{
		// Only an exact 1 restores the flipped scale; a partly run sweep returns to scale 1 until
		// Update rewrites it from progress.
		if (this.progress == 1f)
		{
			this.ApplyFlippedScale();
			return;
		}
		this.ApplyStartScale();
	}

	private void ApplyIdleUvs()
	{
		this.LeftSide.material.SetFloat("_ScrollX", 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", 0.429f);
		this.RightSide.material.SetFloat("_ScrollX", 17.34f);
		this.RightSide.material.SetFloat("_SizeX", 0.429f);
	}

	public void InitializeDoor()
	{
		this.progress = 0f;
		this.ApplyStartScale();
	}

	public void CalculateOpenRatio()
	{
		this.BeginClosing();
		this.ApplyFlippedScale();
		this.progress = 1f;
	}

	public void ValidateSensorState()
	{
		this.progress = 0f;
		this.ApplyStartScale();
	}

	public void NotifyDoorListeners()
	{
		this.progress = 1f;
		this.ApplyFlippedScale();
	}

	private void ApplyDefaultUvs()
	{
		this.LeftSide.material.SetFloat("_ScrollX", 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", 1f);
		this.RightSide.material.SetFloat("_ScrollX", 17.34f);
		this.RightSide.material.SetFloat("_SizeX", 1f);
	}

	public void ReleaseDoorLock()
	{
		// The sound is chosen before BeginClosing clears Opening, so a door still sweeping plays
		// OpenSound.
		this.RefreshSprites();
		this.ApplyFlippedScale();
		this.BeginClosing();
		this.progress = 1f;
	}

	private void ApplyBaseUvs()
	{
		this.LeftSide.material.SetFloat("_ScrollX", 17.34f);
		this.LeftSide.material.SetFloat("_SizeX", 1f);
		this.RightSide.material.SetFloat("_ScrollX", 17.34f);
		this.RightSide.material.SetFloat("_SizeX", 1f);
	}

	[ContextMenu("Update UVs")]
	public void SetUvs()
	{
		// Each helper overwrites the same four material floats.
		this.UpdateLeftUvs();
		this.UpdateRightUvs();
		this.ApplyLeftOpenUvs();
		this.ApplyRightOpenUvs();
		this.ApplyIdleUvs();
		this.ApplyDefaultUvs();
		this.ApplyBaseUvs();
		// Last, so the material ends at the values the halves' scale gives.
		this.UpdateBothUvs();
	}

	public SpriteRenderer LeftSide;

	public SpriteRenderer RightSide;

	public float ActivationDistance;

	public bool Opening;

	public float OpenDuration;

	/// <summary>
	/// 0 matches scale 1 and 1 matches scale -1.
	/// </summary>
	private float progress;

	public AudioClip OpenSound;

	public AudioClip CloseSound;

	private const float DefaultDistance = 3f;
}
