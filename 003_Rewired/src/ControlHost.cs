/// <summary>
/// Holds one settable NativeHandle8 value, exposed as Target, with no other behaviour.
/// </summary>
public class ControlHost
{
	public NativeHandle8 Target { get; set; }
}
