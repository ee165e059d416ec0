/// <summary>
/// Holds only a settable title string, which is null until assigned.
/// </summary>
public class TextBuffer
{
    public string Title
    {
        get;
        set;
    }
}
