/*
 * Holds a UnityEvent, a float delay length and a private timer field.
 */
using UnityEngine;
using UnityEngine.Events;

public class DelayedFunctionCall : MonoBehaviour
{
	public UnityEvent onTimerElapsed;

	public float delayDuration;

	private float timer;
}
