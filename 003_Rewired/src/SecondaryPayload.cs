/// <summary>
/// Callback receiving a SessionConnector, with no value returned to callers.
/// </summary>
public delegate void SecondaryPayload(SessionConnector connector);
