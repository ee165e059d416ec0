/// <summary>
/// Pairs a SafeNativeHandle with a string label as two settable properties, with no other behavior.
/// </summary>
public class RecordCache3
{
	public SafeNativeHandle PrimaryRecord { get; set; }

	public string Label { get; set; }
}
