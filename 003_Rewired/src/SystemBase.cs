/*
 * Interface for a time-stepped system that takes player repairs and serializes itself through
 * Hazel messages.
 */
using Hazel;

public interface SystemBase
{
	bool Detoriorate(float deltaTime);

	void RepairDamage(PlayerControl player, byte amount);

	void Serialize(MessageWriter writer, bool initialState);

	void Deserialize(MessageReader reader, bool initialState);
}
