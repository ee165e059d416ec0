/*
 * Holds a session's counters, sizes, flags and two eight-lane groups of 16-bit values as
 * properties, with no behaviour of its own; private setters let only code inside this class change
 * top-level values.
 */
using System;
using Rewired.Data;
using Rewired.Utils.Interfaces;

internal class SessionState
{
	public ushort Capacity { get; private set; }

	public byte Priority { get; private set; }

	private bool IsActive { get; set; }

	private ushort Version { get; set; }

	public ushort LoadProgress { get; private set; }

	private ushort FirstIndex { get; set; }

	private ushort LastIndex { get; set; }

	public bool IsOpen { get; private set; }

	private bool IsDirty { get; set; }

	private bool IsReadOnly { get; set; }

	private bool IsShared { get; set; }

	private bool IsPinned { get; set; }

	private byte Mode { get; set; }

	public ushort LoadedPages { get; private set; }

	public ushort MaxPages { get; private set; }

	/// <summary>
	/// Stays null until assigned inside this class.
	/// </summary>
	private ushort[] PageTable { get; set; }

	public uint TotalSize { get; private set; }

	public uint UsedSize { get; private set; }

	public int Hits { get; private set; }

	public int Misses { get; private set; }

	public int Evictions { get; private set; }

	public int PageCount { get; private set; }

	/// <summary>
	/// WordBlock is a struct, so this getter returns a copy; changing a lane means editing a copy
	/// and assigning it back through the private setter.
	/// </summary>
	public WordBlock PrimaryBlock { get; private set; }

	public WordGroup SecondaryGroup { get; private set; }

	/// <summary>
	/// Lane setters are internal, so any code in the assembly can write them on its own copy.
	/// </summary>
	public struct WordBlock
	{
		public ushort FirstLane { get; internal set; }

		public ushort SecondLane { get; internal set; }

		internal ushort ThirdLane { get; set; }

		internal ushort FourthLane { get; set; }

		internal ushort FifthLane { get; set; }

		internal ushort SixthLane { get; set; }

		public ushort SeventhLane { get; internal set; }

		public ushort EighthLane { get; internal set; }
	}

	/// <summary>
	/// Same shape as WordBlock, but only FirstLane and SeventhLane can be read outside the
	/// assembly.
	/// </summary>
	public struct WordGroup
	{
		public ushort FirstLane { get; internal set; }

		internal ushort SecondLane { get; set; }

		internal ushort ThirdLane { get; set; }

		internal ushort FourthLane { get; set; }

		internal ushort FifthLane { get; set; }

		internal ushort SixthLane { get; set; }

		public ushort SeventhLane { get; internal set; }

		internal ushort EighthLane { get; set; }
	}
}
