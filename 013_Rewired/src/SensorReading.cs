/// <summary>
/// Holds one reading's header fields and two structs of eight ushort values; every setter here is
/// private, so only this class can change them, while outside code can only read Sequence,
/// Priority, Width, IsReady, Primary and Secondary.
/// </summary>
internal class SensorReading {
	/// <summary>
	/// Only the first two channels can be read outside the assembly, and every setter is internal.
	/// </summary>
	public struct ChannelValues {
		public ushort Channel1 { get; internal set; }
		public ushort Channel2 { get; internal set; }
		internal ushort Channel3 { get; set; }
		internal ushort Channel4 { get; set; }
		internal ushort Channel5 { get; set; }
		internal ushort Channel6 { get; set; }
		internal ushort Channel7 { get; set; }
		internal ushort Channel8 { get; set; }
	}

	/// <summary>
	/// Only Limit1 can be read outside the assembly.
	/// </summary>
	public struct ChannelLimits {
		public ushort Limit1 { get; internal set; }
		internal ushort Limit2 { get; set; }
		internal ushort Limit3 { get; set; }
		internal ushort Limit4 { get; set; }
		internal ushort Limit5 { get; set; }
		internal ushort Limit6 { get; set; }
		internal ushort Limit7 { get; set; }
		internal ushort Limit8 { get; set; }
	}

	public ushort Sequence { get; private set; }

	public byte Priority { get; private set; }

	private bool IsEnabled { get; set; }

	private ushort Offset { get; set; }

	public ushort Width { get; private set; }

	private ushort Stride { get; set; }

	private ushort Count { get; set; }

	public bool IsReady { get; private set; }

	private bool IsActive { get; set; }

	private bool IsLocked { get; set; }

	private bool IsDirty { get; set; }

	private uint[] Data { get; set; }

	/// <summary>
	/// Reading a struct property gives a copy, so changing one channel means assigning a whole new
	/// value here.
	/// </summary>
	public SensorReading.ChannelValues Primary { get; private set; }

	public SensorReading.ChannelLimits Secondary { get; private set; }
}
