/// <summary>
/// Callback receiving a ValueBinding, with a void return type and no result.
/// </summary>
public delegate void LookupKey(ValueBinding binding);
