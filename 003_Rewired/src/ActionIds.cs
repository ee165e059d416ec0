/// <summary>
/// Integer IDs for input actions, where each constant's value equals the number in its name. The
/// values 15 and 23 have no constant, and the declaration order differs from value order (8 before
/// 7, 24 before 20). Look up IDs by name, never by field position, and check that a new value is
/// not already taken.
/// </summary>
public static class ActionIds
{
	public const int ActionId1 = 1;

	public const int ActionId2 = 2;

	public const int ActionId3 = 3;

	public const int ActionId4 = 4;

	public const int ActionId5 = 5;

	public const int ActionId6 = 6;

	public const int ActionId8 = 8;

	public const int ActionId7 = 7;

	public const int ActionId9 = 9;

	public const int ActionId10 = 10;

	public const int ActionId11 = 11;

	public const int ActionId12 = 12;

	public const int ActionId13 = 13;

	public const int ActionId14 = 14;

	public const int ActionId16 = 16;

	public const int ActionId17 = 17;

	public const int ActionId18 = 18;

	public const int ActionId19 = 19;

	public const int ActionId24 = 24;

	public const int ActionId20 = 20;

	public const int ActionId21 = 21;

	public const int ActionId22 = 22;

	public const int ActionId25 = 25;

	public const int ActionId26 = 26;

	public const int ActionId27 = 27;

	public const int ActionId28 = 28;

	public const int ActionId29 = 29;

	public const int ActionId30 = 30;

	public const int ActionId31 = 31;

	public const int ActionId32 = 32;

	public const int ActionId33 = 33;

	public const int ActionId34 = 34;

	public const int ActionId35 = 35;

	public const int ActionId36 = 36;
}
