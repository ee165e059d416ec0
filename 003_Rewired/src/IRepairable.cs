/// <summary>
/// Exposes one read-only flag saying whether the object is available.
/// </summary>
public interface IRepairable
{
	bool IsAvailable { get; }
}
