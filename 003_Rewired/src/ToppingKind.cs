/// <summary>
/// Seven topping kinds numbered 0 to 6; TopBun is the default.
/// </summary>
public enum ToppingKind
{
	TopBun,
	BottomBun,
	Lettuce,
	Meat,
	Onion,
	Tomato,
	Plate
}
