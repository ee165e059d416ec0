/// <summary>
/// Three spawn states; PreSpawn is 0, making it the default value.
/// </summary>
public enum SpawnState
{
	PreSpawn,
	NotLimbo,
	WaitingForHost
}
