/// <summary>
/// Mutable data holder pairing a SafeNativeHandle with a title string.
/// </summary>
public class ItemHolder6
{
	public SafeNativeHandle Selected { get; set; }

	public string Title { get; set; }
}
