/*
 * Keeps a door's open flag and its 2D collider in step, so a door made into a doorway stops
 * blocking movement and a closed one blocks again. Besides that state, the class holds a room
 * reference, an id, and the sprite animator, animation clips and sounds a door can use.
 */
using System.Collections;
using Hazel;
using UnityEngine;
using PowerTools;

public class PlainDoor : SomeKindaDoor
{
    public DoorRoom Room;
    public int Id;
    /// <summary>
    /// Written together with myCollider by SetDoorway, so after that call this flag is always the
    /// inverse of myCollider.enabled.
    /// </summary>
    public bool Open;
    /// <summary>
    /// Must be assigned before SetDoorway runs. Open is written first, so if this is null the call
    /// sets Open and then throws a NullReferenceException, leaving the flag and the collider out of
    /// step.
    /// </summary>
    public BoxCollider2D myCollider;
    public SpriteAnim animator;
    public AnimationClip OpenDoorAnim;
    public AnimationClip CloseDoorAnim;
    public AudioClip OpenSound;
    public AudioClip CloseSound;
    private float transitionTime;

    public virtual void ReadOpenState(MessageReader reader)
    {
    }

    public virtual void ReadCloseState(MessageReader reader)
    {
    }

    private void UpdateVisuals()
    {
    }

    private IEnumerator AnimateOpenRoutine(bool open)
    {
        return null;
    }

    public virtual void WriteOpenState(MessageWriter writer)
    {
    }

    private void PlayOpenSound(AudioSource snd, float maxDistance)
    {
    }

    private void CheckCollider()
    {
    }

    public override void ApplyLockState(bool open)
    {
    }

    public override void ApplyPowerState(bool open)
    {
    }

    public override void ApplyAccessState(bool open)
    {
    }

    public virtual void ReadRoomData(MessageReader reader)
    {
    }

    private IEnumerator CloseRoutineA(bool open)
    {
        return null;
    }

    private IEnumerator OpenRoutineB(bool open)
    {
        return null;
    }

    private void PlayCloseSound(AudioSource snd, float maxDistance)
    {
    }

    private IEnumerator FadeRoutineA(bool open)
    {
        return null;
    }

    public virtual bool IsOpenWithin(float oldDelta)
    {
        return false;
    }

    public virtual void WriteRoomData(MessageWriter writer)
    {
    }

    private IEnumerator FadeRoutineB(bool open)
    {
        return null;
    }

    public virtual void WriteLockState(MessageWriter writer)
    {
    }

    public virtual void WriteAccessState(MessageWriter writer)
    {
    }

    private void PlayLockSound(AudioSource snd, float maxDistance)
    {
    }

    public virtual bool CanInteractAt(float oldDelta)
    {
        return false;
    }

    public virtual void WritePowerState(MessageWriter writer)
    {
    }

    private IEnumerator WaitRoutineA(bool open)
    {
        return null;
    }

    public override void SetLockedState(bool open)
    {
    }

    /// <summary>
    /// Makes the door passable or solid in one call. For example, SetDoorway(true) sets Open to
    /// true and disables the collider, so nothing collides with the door. SetDoorway(false) sets
    /// Open to false and enables the collider again. Calling it twice with the same value leaves
    /// the same state, so repeated calls are harmless.
    /// </summary>
    public override void SetDoorway(bool doorway)
    {
        Open = doorway;
        // The collider is the inverse of the flag because an open doorway must not block. If this
        // line were dropped, Open would change while the collider kept its old enabled state.
        myCollider.enabled = !doorway;
    }

    public virtual void ReadPowerState(MessageReader reader)
    {
    }

    private void PlayUnlockSound(AudioSource snd, float maxDistance)
    {
    }

    public virtual void ReadAccessState(MessageReader reader)
    {
    }

    public override void SetPowerState(bool open)
    {
    }

    public virtual void WriteSpawnState(MessageWriter writer)
    {
    }

    public virtual void ReadSpawnState(MessageReader reader)
    {
    }

    public virtual bool IsLockedAt(float oldDelta)
    {
        return false;
    }

    public virtual void ReadLockState(MessageReader reader)
    {
    }

    public virtual bool IsPoweredAt(float oldDelta)
    {
        return false;
    }

    private void ResetTimers()
    {
    }

    private void StopAnimations()
    {
    }

    private void ClearHighlight()
    {
    }

    private void PlayPowerSound(AudioSource snd, float maxDistance)
    {
    }

    public override void SetHighlight(bool open)
    {
    }

    public virtual void ReadHighlightState(MessageReader reader)
    {
    }

    private void ResetDoor()
    {
    }

    public virtual bool IsHighlightedAt(float oldDelta)
    {
        return false;
    }

    private IEnumerator WaitRoutineB(bool open)
    {
        return null;
    }

    public override void SetSpawnState(bool open)
    {
    }

    public virtual void WriteFadeState(MessageWriter writer)
    {
    }

    public virtual bool IsSpawnedAt(float oldDelta)
    {
        return false;
    }

    private void PlaySpawnSound(AudioSource snd, float maxDistance)
    {
    }

    public virtual void ReadFadeState(MessageReader reader)
    {
    }

    public virtual void WriteDelayState(MessageWriter writer)
    {
    }

    private void ClearDelay()
    {
    }

    private void PlayFadeSound(AudioSource snd, float maxDistance)
    {
    }

    private void ResetVisuals()
    {
    }

    private void PlayDelaySound(AudioSource snd, float maxDistance)
    {
    }

    private void PlayAlarmSound(AudioSource snd, float maxDistance)
    {
    }

    public override void SetAlarmState(bool open)
    {
    }

    private void Start()
    {
    }

    private void PlayAmbientSound(AudioSource snd, float maxDistance)
    {
    }

    public virtual void ReadAlarmState(MessageReader reader)
    {
    }

    public virtual bool DoUpdate(float oldDelta)
    {
        return false;
    }

    private void PlayLatchSound(AudioSource snd, float maxDistance)
    {
    }

    private IEnumerator LatchRoutineA(bool open)
    {
        return null;
    }

    public virtual void WriteLatchState(MessageWriter writer)
    {
    }

    private IEnumerator LatchRoutineB(bool open)
    {
        return null;
    }

    private void ClearLatch()
    {
    }

    private IEnumerator LatchRoutineC(bool open)
    {
        return null;
    }

    private void ClearAlarm()
    {
    }

    public override void SetLatchState(bool open)
    {
    }

    public virtual void Deserialize(MessageReader reader)
    {
    }

    public virtual void WriteTimerState(MessageWriter writer)
    {
    }

    public virtual bool IsTimerAt(float oldDelta)
    {
        return false;
    }

    public virtual bool IsDelayedAt(float oldDelta)
    {
        return false;
    }

    private void ResetTimer()
    {
    }

    public virtual void ReadTimerState(MessageReader reader)
    {
    }

    private IEnumerator TimerRoutine(bool open)
    {
        return null;
    }

    public override void SetTimerState(bool open)
    {
    }

    public virtual bool IsLatchedAt(float oldDelta)
    {
        return false;
    }

    private void ResetLatch()
    {
    }

    public virtual bool IsClosedAt(float oldDelta)
    {
        return false;
    }

    public override void SetClosedState(bool open)
    {
    }

    private void ClearClosed()
    {
    }

    private IEnumerator ClosedRoutineA(bool open)
    {
        return null;
    }

    private IEnumerator ClosedRoutineB(bool open)
    {
        return null;
    }

    private void PlayClosedSound(AudioSource snd, float maxDistance)
    {
    }

    private void ClearOpen()
    {
    }

    private void ClearCloseAnim()
    {
    }

    public override void SetOpenState(bool open)
    {
    }

    private IEnumerator OpenRoutineC(bool open)
    {
        return null;
    }

    private IEnumerator OpenRoutineD(bool open)
    {
        return null;
    }

    public virtual void WriteOpenAnim(MessageWriter writer)
    {
    }

    private void PlayOpenAnimSound(AudioSource snd, float maxDistance)
    {
    }

    private IEnumerator OpenRoutineE(bool open)
    {
        return null;
    }

    public virtual void ReadOpenAnim(MessageReader reader)
    {
    }

    public override void SetOpenAnim(bool open)
    {
    }

    public virtual void WriteCloseAnim(MessageWriter writer)
    {
    }

    private void ClearOpenAnim()
    {
    }

    private IEnumerator CloseAnimRoutine(bool open)
    {
        return null;
    }

    private void ClearCloseSound()
    {
    }

    public virtual void Serialize(MessageWriter writer)
    {
    }

    private void PlayCloseAnimSound(AudioSource snd, float maxDistance)
    {
    }

    public virtual void WriteCloseSound(MessageWriter writer)
    {
    }

    private void ClearCloseSoundA()
    {
    }

    private IEnumerator CloseSoundRoutine(bool open)
    {
        return null;
    }

    public override void SetCloseSoundState(bool open)
    {
    }

    public override void SetOpenSoundState(bool open)
    {
    }

    public virtual void ReadCloseSoundState(MessageReader reader)
    {
    }

    public virtual void ReadOpenSoundState(MessageReader reader)
    {
    }

    public override void SetAnimatorState(bool open)
    {
    }

    private void PlayAnimatorSound(AudioSource snd, float maxDistance)
    {
    }

    private void ClearAnimator()
    {
    }

    public override void SetColliderState(bool open)
    {
    }

    public virtual void ReadColliderState(MessageReader reader)
    {
    }

    public virtual bool IsColliderAt(float oldDelta)
    {
        return false;
    }

    public override void SetRoomState(bool open)
    {
    }

    private IEnumerator RoomRoutine(bool open)
    {
        return null;
    }

    public virtual void WriteRoomState(MessageWriter writer)
    {
    }

    private void ClearRoom()
    {
    }

    public override void SetIdState(bool open)
    {
    }

    public override void SetOpenFlagState(bool open)
    {
    }

    public override void SetMuteState(bool open)
    {
    }
}
