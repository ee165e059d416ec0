/// <summary>
/// Holds an unsigned priority and a description, both set freely without checks.
/// </summary>
public class PropertyBag2
{
	public uint Priority { get; set; }

	public string Description { get; set; }
}
