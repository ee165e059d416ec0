/// <summary>
/// Callback given a SessionState3; it returns nothing to the caller.
/// </summary>
public delegate void ListenerOptions(SessionState3 state);
