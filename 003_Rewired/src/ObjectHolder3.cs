/// <summary>
/// Holds a ChannelSession3 and a ChannelState in two separately settable properties.
/// </summary>
public class ObjectHolder3
{
    public ChannelSession3 ActiveRef { get; set; }

    public ChannelState ActiveValue { get; set; }
}
