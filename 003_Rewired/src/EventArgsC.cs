/// <summary>
/// Callback that receives a ConnectionHandler2 and returns no result at all.
/// </summary>
public delegate void EventArgsC(ConnectionHandler2 handler);
