/*
 * Gives pooled behaviours a set of empty public virtual hooks; a subclass overrides the ones it
 * needs, and calling base on any of them does nothing. No hook here calls another, so the order
 * they fire in is up to whatever calls them.
 */
using UnityEngine;

/// <summary>
/// A behaviour an object pool hands out and takes back; the pool's hooks are virtual and do nothing
/// unless a pooled kind overrides them.
/// </summary>
public class PoolableBehavior : MonoBehaviour
{
	/// <summary>
	/// OnAcquired, OnPoolAcquired and OnPoolAcquire are three separate hooks; overriding one has no
	/// effect on calls to the others.
	/// </summary>
	public virtual void OnAcquired()
	{
	}

	public virtual void OnReleased()
	{
	}

	public virtual void OnDeactivated()
	{
	}

	/// <summary>
	/// Reset is also a name Unity calls by itself in the editor when the component is added or
	/// reset, so an override runs then too, not only when a pool calls it.
	/// </summary>
	public virtual void Reset()
	{
	}

	public virtual void UpdateVisuals()
	{
	}

	public virtual void OnPoolValidate()
	{
	}

	public virtual void ApplyLayout()
	{
	}

	public virtual void PlayIntro()
	{
	}

	public virtual void OnPoolEnable()
	{
	}

	public virtual void OnPoolBecameVisible()
	{
	}

	public virtual void OnSpawned()
	{
	}

	public virtual void PlayOutro()
	{
	}

	public virtual void OnPoolExit()
	{
	}

	public virtual void OnRefreshVisuals()
	{
	}

	public virtual void OnPressStart()
	{
	}

	public virtual void OnPressEnd()
	{
	}

	public virtual void OnPoolPause()
	{
	}

	public virtual void OnPoolDestroyed()
	{
	}

	public virtual void OnSelectionCleared()
	{
	}

	public virtual void OnPoolSerialize()
	{
	}

	public virtual void OnPoolAcquired()
	{
	}

	public virtual void OnPoolEnter()
	{
	}

	public virtual void OnDisplayNumberUpdate()
	{
	}

	public virtual void OnPoolQuit()
	{
	}

	public virtual void OnClickHandled()
	{
	}

	public virtual void OnPoolRelease()
	{
	}

	public virtual void OnPoolAcquire()
	{
	}

	public virtual void OnLateRefresh()
	{
	}

	public virtual void OnPoolLateFrame()
	{
	}

	public virtual void OnUpdateTick()
	{
	}

	public virtual void OnFixedTick()
	{
	}

	public virtual void OnDeselected()
	{
	}

	public virtual void OnSelected()
	{
	}

	public virtual void OnLifetimeEnd()
	{
	}

	public virtual void OnReturnedToPool()
	{
	}

	public virtual void OnPoolTick()
	{
	}

	public virtual void OnColorReset()
	{
	}

	public virtual void OnTextRefresh()
	{
	}

	public virtual void OnSortRefresh()
	{
	}

	public virtual void OnPoolFrame()
	{
	}

	public virtual void OnScaleReset()
	{
	}

	public virtual void OnTintReset()
	{
	}

	public virtual void OnPoolDisable()
	{
	}

	public virtual void UpdatePoolState()
	{
	}

	public virtual void OnPoolReset()
	{
	}

	public virtual void OnPoolRecycled()
	{
	}
}
