/// <summary>
/// Stores a Capacity count and a SelectedItem handle as two independently settable properties, with
/// no validation linking them.
/// </summary>
public class ItemStore
{
	// Properties
	public uint Capacity { get; set; }
	public NativeHandle8 SelectedItem { get; set; }
}
