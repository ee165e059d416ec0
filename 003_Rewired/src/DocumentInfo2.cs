/// <summary>
/// Keeps one string in the auto-property Title and exposes it through many named get and set
/// methods. Every SetX method assigns its argument to Title and every GetX method returns Title, so
/// all the names share one value rather than separate fields. The latest call to any setter, or to
/// the Title setter, decides what every getter returns. No checks run on input, so null or empty
/// strings are stored and returned as given.
/// </summary>
public class DocumentInfo2
{
    /// <summary>
    /// Overwrites whatever any other setter stored earlier, since every setter writes Title.
    /// </summary>
    public void SetHeader(string value)
    {
        Title = value;
    }

    public string GetHeader()
    {
        return Title;
    }

    public void SetFooter(string value)
    {
        Title = value;
    }

    public void SetSubtitle(string value)
    {
        Title = value;
    }

    public void SetCaption(string value)
    {
        Title = value;
    }

    public void SetLabel(string value)
    {
        Title = value;
    }

    public string GetFooter()
    {
        return Title;
    }

    public void SetSummary(string value)
    {
        Title = value;
    }

    public void SetDescription(string value)
    {
        Title = value;
    }

    public string GetCaption()
    {
        return Title;
    }

    public void SetComment(string value)
    {
        Title = value;
    }

    public void SetNote(string value)
    {
        Title = value;
    }

    /// <summary>
    /// For example, SetAuthor("A") followed by SetOwner("B") leaves GetAuthor returning "B".
    /// </summary>
    public void SetAuthor(string value)
    {
        Title = value;
    }

    public void SetOwner(string value)
    {
        Title = value;
    }

    public string GetLabel()
    {
        return Title;
    }

    public void SetRegion(string value)
    {
        Title = value;
    }

    public string GetSummary()
    {
        return Title;
    }

    public string GetDescription()
    {
        return Title;
    }

    public string GetComment()
    {
        return Title;
    }

    public string GetAuthor()
    {
        return Title;
    }

    public string GetOwner()
    {
        return Title;
    }

    public void SetCategory(string value)
    {
        Title = value;
    }

    public void SetStatus(string value)
    {
        Title = value;
    }

    public string GetRegion()
    {
        return Title;
    }

    public string GetCategory()
    {
        return Title;
    }

    public string GetStatus()
    {
        return Title;
    }

    public string GetMessage()
    {
        return Title;
    }

    public void SetMessage(string value)
    {
        Title = value;
    }

    public void SetPrefix(string value)
    {
        Title = value;
    }

    /// <summary>
    /// The one value behind every accessor here; it starts as null, so any getter called before a
    /// setter returns null.
    /// </summary>
    public string Title { get; set; }

    public void SetSuffix(string value)
    {
        Title = value;
    }

    public string GetPrefix()
    {
        return Title;
    }

    public void SetAlias(string value)
    {
        Title = value;
    }

    public string GetSuffix()
    {
        return Title;
    }

    public string GetAlias()
    {
        return Title;
    }

    public void SetTag(string value)
    {
        Title = value;
    }

    public void SetCode(string value)
    {
        Title = value;
    }

    public string GetTag()
    {
        return Title;
    }

    public void SetKey(string value)
    {
        Title = value;
    }

    public void SetHost(string value)
    {
        Title = value;
    }

    public void SetPath(string value)
    {
        Title = value;
    }

    /// <summary>
    /// The value is kept as a string with no parsing and is read back by any getter exactly as
    /// given.
    /// </summary>
    public void SetPort(string value)
    {
        Title = value;
    }

    public string GetCode()
    {
        return Title;
    }

    public string GetKey()
    {
        return Title;
    }

    public void SetToken(string value)
    {
        Title = value;
    }

    public string GetHost()
    {
        return Title;
    }

    /// <summary>
    /// This setter has no same-named getter; its value is read through Title or any other getter.
    /// </summary>
    public void SetVersion(string value)
    {
        Title = value;
    }

    public void SetLocale(string value)
    {
        Title = value;
    }

    /// <summary>
    /// Replaces Title in full, with no merging with the previous value.
    /// </summary>
    public void SetTheme(string value)
    {
        Title = value;
    }
}
