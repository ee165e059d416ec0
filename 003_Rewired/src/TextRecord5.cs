/// <summary>
/// Holds one readable and writable string label, which is null until assigned.
/// </summary>
public class TextRecord5
{
	public string Label { set; get; }
}
