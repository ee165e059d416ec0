/// <summary>
/// Delegate that maps a SessionRecord2 to a ValueHolder3 result value.
/// </summary>
public delegate ValueHolder3 ItemRef(SessionRecord2 record);
