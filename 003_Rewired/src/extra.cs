using System;
using UnityEngine;

/// <summary>
/// Values are implicit from 0, so reordering members changes their numbers.
/// </summary>
public enum RequestInfo2
{
	HumansByVote,
	HumansByTask,
	ImpostorByVote,
	ImpostorByKill,
	ImpostorBySabotage,
	ImpostorDisconnect,
	HumansDisconnect
}

public enum ChunkInfo
{
	Unknown,
	MouseKeyboard,
	GamepadControl,
	TouchControl
}

public delegate void StateOptions(RecordStore store);

public enum PickerMode
{
	Host,
	Search
}

public delegate void ClientEventHandler(ResourceTracker tracker);

public enum RoleConfig
{
	Normal,
	MeetingOnly,
	Invisible
}

[Serializable]
public struct ParticleInfo
{
	public Vector3 Position;

	public float Scale;

	public float Timer;
}

public class PlainShipRoom : MonoBehaviour
{
	public DoorRoom RoomId;

	public SurvCamera survCamera;

	public Collider2D roomArea;
}

[Serializable]
public class PlayerParticleInfo
{
	public Sprite image;

	public FloatRange angularVel;

	public bool alignToVel;
}

public class RewiredControllerSupport : MonoBehaviour
{
	/// <summary>
	/// A plain static field: assigning with = drops other subscribers, and it is null until one is
	/// added.
	/// </summary>
	public static Action onPostControllersAssigned;
}

public abstract class SomeKindaDoor : MonoBehaviour
{
	public const float vibrationIntensity = 2.5f;

	public abstract void SetDoorway(bool open);
}
