/// <summary>
/// Holds two publicly settable SafeNativeHandle references and has no logic of its own.
/// </summary>
public class PacketRelay
{
	public SafeNativeHandle PrimaryPacket { get; set; }

	public SafeNativeHandle SecondaryPacket { get; set; }
}
