/// <summary>
/// Pairs a settable display name with an ActiveBlock value, with no logic.
/// </summary>
public class BlockRecord2
{
	public string DisplayName { get; set; }

	public NativeHandle8 ActiveBlock { get; set; }
}
