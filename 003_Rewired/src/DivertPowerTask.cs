/// <summary>
/// The divert power task: which system it feeds, which of the six slots are sabotaged, and which
/// slots have been connected.
/// </summary>
public class DivertPowerTask : PlayerTask
{
	public SystemTypes TargetSystem;

	public bool[] SetSabotage = new bool[6];

	public bool[] PowerGrid;
}
