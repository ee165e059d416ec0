/*
 * Stores an item's descriptive fields and receives payloads through IBufferSource, forwarding each
 * one to ApplyValue.
 */
using System;

public class InventoryItem : IBufferSource
{
	// Properties
	public double Weight { get; set; }
	public string Title { get; set; }
	public CacheRecord[] Parts { get; set; }
	public string Code { get; set; }
	public string Label { get; set; }
	public System.Nullable<DateTimeOffset> ExpiresAt { get; set; }
	public string Owner { get; set; }
	public string Region { get; set; }
	// Methods
	public void ApplyValue (object value)
	{
	}
	public void ReadValue (object value)
	{
	}
	/// <summary>
	/// Explicit implementation, so this is callable only through an IBufferSource reference.
	/// </summary>
	void IBufferSource.HandlePayload (object payload)
	{
		ApplyValue(payload);
	}
}
