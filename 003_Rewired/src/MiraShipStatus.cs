/// <summary>
/// ShipStatus subclass adding no members, so it inherits all behavior unchanged.
/// </summary>
public class MiraShipStatus : ShipStatus
{
}
