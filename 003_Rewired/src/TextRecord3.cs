/// <summary>
/// Holds a single caption string that can be read and replaced, which starts as null and is not
/// validated.
/// </summary>
public class TextRecord3
{
	public string Caption { get; set; }
}
