/*
 * Derives from VirtualJoystick and overrides its finger-event callbacks and its reset, clear and
 * visual hooks, each with an empty body. A call to any of these overrides therefore returns at
 * once and changes no state. Because none of them calls base, whatever VirtualJoystick would do in
 * those methods does not run for this subclass. No state is shared between the methods, and they
 * need no particular call order.
 */
using UnityEngine;

public class DemoKeyboardStick : VirtualJoystick
{
    /// <summary>
    /// Public, so any code holding a reference can assign it. No method in this class sets a value,
    /// so it stays null until something outside assigns it. The same holds for DownKey, LeftKey and
    /// RightKey.
    /// </summary>
    public SpriteRenderer UpKey;

    public SpriteRenderer DownKey;

    public SpriteRenderer LeftKey;

    public SpriteRenderer RightKey;

    /// <summary>
    /// Empty and without a base call, so a press on the up key causes no effect here. The other
    /// per-key down and up handlers in this class work the same way.
    /// </summary>
    public override void OnUpKeyFingerDown(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnUpKeyFingerUp(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    /// <summary>
    /// The Reset…KeyVisual overrides, like this one, leave the key visuals as they are, because an
    /// override replaces the base method for instances of this class.
    /// </summary>
    protected override void ResetUpKeyVisual()
    {
    }

    /// <summary>
    /// Takes the finger, its position and the active flag, but does nothing with them, so a
    /// touch-down is absorbed here.
    /// </summary>
    public override void OnFingerDown(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnDownKeyFingerUp(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnLeftKeyFingerDown(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetDownKeyVisual()
    {
    }

    protected override void ResetLeftKeyVisual()
    {
    }

    protected override void ResetRightKeyVisual()
    {
    }

    /// <summary>
    /// The Clear…KeyHighlight overrides, like this one, do nothing, so no highlight state is
    /// cleared through these calls.
    /// </summary>
    protected override void ClearUpKeyHighlight()
    {
    }

    protected override void ClearDownKeyHighlight()
    {
    }

    protected override void ClearLeftKeyHighlight()
    {
    }

    public override void OnLeftKeyFingerUp(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ClearRightKeyHighlight()
    {
    }

    /// <summary>
    /// Finger movement is ignored, so a moving touch changes no direction or key state in this
    /// class.
    /// </summary>
    public override void OnFingerMove(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    /// <summary>
    /// This override and the other Reset… and Clear… state hooks below are empty. Callers that
    /// expect them to restore defaults get no effect from this subclass.
    /// </summary>
    protected override void ResetKeyStateFlags()
    {
    }

    protected override void ResetStickDirection()
    {
    }

    protected override void ApplyKeyVisualDefaults()
    {
    }

    public override void OnRightKeyFingerUp(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void UpdateKeyVisualsOnRelease()
    {
    }

    /// <summary>
    /// The empty body adds nothing. VirtualJoystick's parameterless constructor still runs
    /// implicitly before it, so the base class must provide an accessible one.
    /// </summary>
    public DemoKeyboardStick()
    {
    }

    public override void OnFingerHoldBegin(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerHoldEnd(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerHoldMove(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    /// <summary>
    /// Overrides the base FixedUpdate with an empty body, so neither this class nor the base does
    /// any per-step work in it.
    /// </summary>
    protected override void FixedUpdate()
    {
    }

    protected override void ResetHoldState()
    {
    }

    protected override void ClearHoldState()
    {
    }

    protected override void RefreshKeyVisuals()
    {
    }

    public override void OnFingerSlideUp(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerSlideDown(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerSlideLeft(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerSlideRight(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetSlideState()
    {
    }

    public override void OnFingerCenterReturn(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerEdgeReached(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerDiagonalMove(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ClearDiagonalState()
    {
    }

    public override void OnFingerAxisLock(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    /// <summary>
    /// Release is ignored like every other finger event here, so no stick value is reset when a
    /// finger lifts.
    /// </summary>
    public override void OnFingerRelease(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerMagnitudeChange(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetMagnitudeState()
    {
    }

    public override void OnFingerAngleChange(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ClearAngleState()
    {
    }

    /// <summary>
    /// Empty, so calling ClearState leaves whatever the base class holds unchanged for this
    /// subclass.
    /// </summary>
    protected override void ClearState()
    {
    }

    protected override void ClearInputBuffer()
    {
    }

    protected override void ResetTouchCache()
    {
    }

    public override void OnFingerTouchStart(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ClearTouchCache()
    {
    }

    public override void OnFingerTouchEnd(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerTouchCancel(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetTouchCancelState()
    {
    }

    public override void OnFingerTouchRepeat(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ClearTouchRepeatState()
    {
    }

    public override void OnFingerPressFeedback(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerReleaseFeedback(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ClearPressFeedback()
    {
    }

    public override void OnFingerInputSample(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    /// <summary>
    /// The position argument is not applied, so calls to UpdateJoystick leave the stick unchanged
    /// for this subclass.
    /// </summary>
    public override void UpdateJoystick(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputCommit(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputCancel(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputHold(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetInputHoldState()
    {
    }

    protected override void ClearInputHoldState()
    {
    }

    public override void OnFingerInputRelease(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetInputReleaseState()
    {
    }

    protected override void ClearInputReleaseState()
    {
    }

    protected override void ResetInputSampleState()
    {
    }

    protected override void ClearInputSampleState()
    {
    }

    protected override void ResetInputCommitState()
    {
    }

    protected override void ClearInputCommitState()
    {
    }

    protected override void ResetInputCancelState()
    {
    }

    protected override void ClearInputCancelState()
    {
    }

    public override void OnFingerInputDrag(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputDragEnd(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputDragStart(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    protected override void ResetDragState()
    {
    }

    public override void OnFingerHold(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputUnlock(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    public override void OnFingerInputFocus(FingerBehaviour finger, Vector2 position, bool active)
    {
    }

    /// <summary>
    /// Last of the finger callbacks. Like the rest, it ignores all three arguments and has no
    /// effect.
    /// </summary>
    public override void OnFingerInputBlur(FingerBehaviour finger, Vector2 position, bool active)
    {
    }
}
