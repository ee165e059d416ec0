/// <summary>
/// Holds one publicly settable string, Caption, which starts as null.
/// </summary>
public class RecordHolder5
{
    public string Caption { get; set; }
}
