/// <summary>
/// Callback given a ValueHolder2; it returns nothing to the caller at all.
/// </summary>
public delegate void PathOptions(ValueHolder2 value);
