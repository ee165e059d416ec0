/// <summary>
/// Callback handed a StateTracker; it returns nothing to its caller.
/// </summary>
public delegate void ValueCallback(StateTracker tracker);
