/// <summary>
/// Five directions; None is value 0 and therefore the default.
/// </summary>
public enum Direction
{
	None,
	Up,
	Down,
	Left,
	Right
}
