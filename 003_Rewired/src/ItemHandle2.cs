/// <summary>
/// Ownership flag; NotOwned is 0, so default values read as unowned.
/// </summary>
public enum ItemHandle2
{
	NotOwned,
	Owned
}
