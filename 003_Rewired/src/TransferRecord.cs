/// <summary>
/// Mutable holder pairing a native handle with a label and unsigned length.
/// </summary>
public class TransferRecord {
	public SafeNativeHandle Payload { get; set; }
	public string Label { get; set; }
	public uint Length { get; set; }
}
