/*
 * Holds a single SafeNativeHandle reference that callers can read or replace through Current.
 */
using UnityEngine;

public class RecordHolder8
{
	public SafeNativeHandle Current { get; set; }
}
