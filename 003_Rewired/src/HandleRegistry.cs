/*
 * Stores a primary and a secondary SafeNativeHandle, both settable without validation.
 */
using UnityEngine;

public class HandleRegistry
{
	public SafeNativeHandle PrimaryTarget { get; set; }

	public SafeNativeHandle SecondaryTarget { get; set; }
}
