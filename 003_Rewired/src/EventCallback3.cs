/// <summary>
/// Callback handed a ControlModel, with no return value for callers.
/// </summary>
public delegate void EventCallback3(ControlModel model);
