/*
 * Declares shared enums, delegate signatures and small data holders that carry no logic of their
 * own. Unity serializes the [Serializable] types and the public fields of the MonoBehaviour
 * classes, so their values can be set in the Inspector.
 */
using System;
using UnityEngine;

/// <summary>
/// With no explicit values, members number from 0 in declaration order, so reordering them changes
/// any stored integer.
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
	/// <summary>
	/// As the first member, Unknown is 0 and is the enum's default value.
	/// </summary>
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

/// <summary>
/// Being a struct, it is copied on assignment, so edits to a copy leave the original unchanged.
/// </summary>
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
	/// Static, so one handler list is shared across every instance; it stays null until a handler
	/// is added.
	/// </summary>
	public static Action onPostControllersAssigned;
}

public abstract class SomeKindaDoor : MonoBehaviour
{
	public const float vibrationIntensity = 2.5f;

	/// <summary>
	/// A concrete subclass must override every abstract method below.
	/// </summary>
	public abstract void SetDoorway(bool open);

	public abstract void ApplyLockState(bool open);

	public abstract void ApplyPowerState(bool open);

	public abstract void ApplyAccessState(bool open);

	public abstract void SetLockedState(bool open);

	public abstract void SetPowerState(bool open);

	public abstract void SetHighlight(bool open);

	public abstract void SetSpawnState(bool open);

	public abstract void SetAlarmState(bool open);

	public abstract void SetLatchState(bool open);

	public abstract void SetTimerState(bool open);

	public abstract void SetClosedState(bool open);

	public abstract void SetOpenState(bool open);

	public abstract void SetOpenAnim(bool open);

	public abstract void SetCloseSoundState(bool open);

	public abstract void SetOpenSoundState(bool open);

	public abstract void SetAnimatorState(bool open);

	public abstract void SetColliderState(bool open);

	public abstract void SetRoomState(bool open);

	public abstract void SetIdState(bool open);

	public abstract void SetOpenFlagState(bool open);

	public abstract void SetMuteState(bool open);
}
