/// <summary>
/// Contract for player-targetable objects: outline display, icon status, a usability check with two
/// out flags, and use.
/// </summary>
public interface IInteractable
{
	float OutlineWidth { get; }

	float OutlineAlpha { get; }

	IconKind Status { get; }

	void SetOutline(bool on, bool mainTarget);

	float CanUse(GameData.PlayerInfo player, out bool canUse, out bool couldUse);

	void Use();
}
