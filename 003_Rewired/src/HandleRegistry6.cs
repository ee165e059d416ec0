/// <summary>
/// Plain mutable holder pairing a native handle with an unsigned revision and an optional byte tag;
/// no logic.
/// </summary>
public class HandleRegistry6
{
	public NativeHandle8 ActiveHandle { get; set; }

	public uint Revision { get; set; }

	public byte? Tag { get; set; }
}
