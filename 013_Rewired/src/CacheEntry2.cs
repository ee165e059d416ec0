/*
 * Describes one cached item by name, Guid, priority, size, capabilities and request flags, with a
 * nested header struct.
 */
using System;

internal class CacheEntry2
{
	public string Name { get; set; }

	public Guid Identifier { get; set; }

	public int Priority { get; set; }

	public DeviceCapabilities2 Created { get; set; }

	public int Size { get; set; }

	public ReadRequestFlags Metadata { get; set; }

	/// <summary>
	/// The header is taken by ref, so any writes reach the caller's struct rather than a copy.
	/// </summary>
	internal void SaveHeader(ref CacheEntry2.EntryHeader n)
	{
	}

	internal struct EntryHeader
	{
		public IntPtr Position;

		public int Priority;

		public int Hash;

		public ReadRequestFlags Metadata;
	}
}
