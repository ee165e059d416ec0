/// <summary>
/// Holds a single NativeHandle8 that any caller can read or replace.
/// </summary>
public class PayloadSlot
{
	public NativeHandle8 Current { get; set; }
}
