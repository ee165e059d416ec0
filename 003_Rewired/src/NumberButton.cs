/// <summary>
/// A pooled button component that derives from PoolableBehavior and holds a text renderer, a
/// passive button, a sprite renderer and an integer. Every method has an empty body. That covers
/// both the bool setters and the overrides of the base's pool, selection, refresh and tick hooks.
/// None of them changes a field or a visual, and no call order is required. Because no override
/// calls base, none of the base implementations run for this type.
/// </summary>
public class NumberButton : PoolableBehavior {
    public TextRenderer Text;
    public PassiveButton Button;
    public UnityEngine.SpriteRenderer Background;
    public int monthNum;

    /// <summary>
    /// The bool argument is accepted and dropped, and no hover state is kept in any field. The same
    /// holds for every other bool setter below.
    /// </summary>
    public void ApplyHoverState(bool value) { }

    public override void OnRefreshVisuals() { }

    public override void OnPressStart() { }

    public override void OnPressEnd() { }

    public override void OnPoolPause() { }

    public void SetInteractableState(bool value) { }

    public void SetHighlightState(bool value) { }

    public void SetDisabledTint(bool value) { }

    public override void OnPoolDestroyed() { }

    public void SetFocusState(bool value) { }

    public override void OnSelectionCleared() { }

    public override void OnPoolSerialize() { }

    /// <summary>
    /// This hook is separate from OnPoolAcquire further down, since each overrides its own base
    /// member. Both do nothing here.
    /// </summary>
    public override void OnPoolAcquired() { }

    public void SetPressedState(bool value) { }

    public void SetSelected(bool value) { }

    public void SetBackgroundTint(bool value) { }

    public void SetLabelVisible(bool value) { }

    public override void OnPoolEnter() { }

    public override void OnDisplayNumberUpdate() { }

    public override void OnPoolQuit() { }

    public void SetCheckedState(bool value) { }

    public void SetDimmedState(bool value) { }

    public override void OnClickHandled() { }

    public void SetBorderVisible(bool value) { }

    public void SetGlowState(bool value) { }

    public override void OnPoolRelease() { }

    public override void OnPoolAcquire() { }

    public void SetLockedState(bool value) { }

    public override void OnLateRefresh() { }

    public void SetTextOutlined(bool value) { }

    public override void OnPoolLateFrame() { }

    public void SetActiveState(bool value) { }

    public override void OnUpdateTick() { }

    public override void OnFixedTick() { }

    public void SetAnimatedState(bool value) { }

    public void SetSpriteFlipped(bool value) { }

    public void SetMaskVisible(bool value) { }

    public override void OnDeselected() { }

    public override void OnSelected() { }

    public void SetPulseState(bool value) { }

    public override void OnLifetimeEnd() { }

    public override void OnReturnedToPool() { }

    public override void OnPoolValidate() { }

    public override void OnPoolTick() { }

    public void SetOutlineState(bool value) { }

    public void SetShadowState(bool value) { }

    public void SetAlertState(bool value) { }

    public override void OnColorReset() { }

    public void SetAccentState(bool value) { }

    public void SetSuppressed(bool value) { }

    public void SetMarkedState(bool value) { }

    public void SetAutoHide(bool value) { }

    public override void OnTextRefresh() { }

    /// <summary>
    /// Reset replaces the base version for this type without calling it. Text, Button, Background
    /// and monthNum keep whatever values they held.
    /// </summary>
    public override void Reset() { }

    public void SetCursorState(bool value) { }

    public void SetRippleState(bool value) { }

    public override void OnSortRefresh() { }

    public void SetCountBadge(bool value) { }

    public override void OnPoolFrame() { }

    public void SetDragState(bool value) { }

    public override void OnScaleReset() { }

    public override void OnTintReset() { }

    public void SetDirtyState(bool value) { }

    public void SetPreviewState(bool value) { }

    public override void OnPoolDisable() { }

    /// <summary>
    /// An empty body means the base UpdatePoolState logic is not run when this is called on a
    /// NumberButton.
    /// </summary>
    public override void UpdatePoolState() { }

    public override void OnPoolReset() { }

    public override void OnPoolRecycled() { }

    public void SetTooltipState(bool value) { }

    public void SetCompactMode(bool value) { }

    public void SetCaptionState(bool value) { }

    /// <summary>
    /// Like the other setters, this one leaves every field unchanged whether it is passed true or
    /// false.
    /// </summary>
    public void SetEmphasisState(bool value) { }
}
