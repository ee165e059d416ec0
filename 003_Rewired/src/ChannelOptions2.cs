/// <summary>
/// Callback that receives a PacketDescriptor and returns nothing to its caller.
/// </summary>
public delegate void ChannelOptions2(PacketDescriptor descriptor);
