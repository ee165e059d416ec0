/// <summary>
/// Callback receiving a DataChannel5; it returns no value to its caller.
/// </summary>
public delegate void MessageOptions2(DataChannel5 channel);
