/*
 * Implements the IInteractable contract for a Unity component as a set of fixed answers and
 * forwarding calls. Every distance, time and cost query returns zero, either directly or through
 * Range. Every icon query resolves to CurrentIcon, the default IconKind. The cost-style methods
 * report both canUse and couldUse as false, so a caller sees the console as not usable.
 * State-change methods either have empty bodies or pass through to other methods whose bodies are
 * empty, so no call changes state and call order does not matter.
 */
using UnityEngine;

public class SystemConsole : MonoBehaviour, IInteractable
{
    public IconKind useIcon;

    public float usableDistance;

    public bool FreeplayOnly;

    public bool onlyFromBelow;

    public SpriteRenderer Image;

    public Minigame MinigamePrefab;

    /// <summary>
    /// Returns PromptDistance, which returns Range, so the result is 0.
    /// </summary>
    public float GetDelay() => PromptDistance;

    public void OnFocusEnter()
    {
    }

    public float GetRange() => Range;

    public void OnFocusExit()
    {
    }

    public float GetMinDistance() => 0;

    public void ResetPrompt()
    {
    }

    public float GetHoldTime() => 0;

    /// <summary>
    /// Forwards to Use, whose body is empty, so showing a prompt has no effect.
    /// </summary>
    public void ShowPrompt() => Use();

    public void HidePrompt()
    {
    }

    /// <summary>
    /// C# requires both out flags to be set before returning. CanUse, GetRequiredTime,
    /// GetInteractCost, GetEnergyCost, GetSecondaryCost, GetTimeFor and GetAmount give the same
    /// result as this method: false, false and 0.
    /// </summary>
    public float GetCostFor(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public void RefreshState()
    {
    }

    public void PlayUseEffect()
    {
    }

    public float PromptDistance => Range;

    public IconKind GetIcon() => CurrentIcon;

    public void OnUseStarted()
    {
    }

    public void OnUseFinished() => OnInteractEnd();

    /// <summary>
    /// Reaches CurrentIcon through GetDefaultIcon. GetAltIcon and GetTargetIcon both go through
    /// this method, so all of them return default(IconKind).
    /// </summary>
    public IconKind GetSecondaryIcon() => GetDefaultIcon();

    public void ClearPrompt()
    {
    }

    public void OnPlayerLeft()
    {
    }

    public void SetAvailability(bool on, bool primary)
    {
    }

    public IconKind GetAltIcon() => GetSecondaryIcon();

    /// <summary>
    /// Delegates to GetCostFor, so a caller gets 0 with canUse and couldUse both false.
    /// </summary>
    public float GetUseTime(GameData.PlayerInfo player, out bool canUse, out bool couldUse) => GetCostFor(player, out canUse, out couldUse);

    public IconKind GetTargetIcon() => GetSecondaryIcon();

    public void SetFlags(bool on, bool primary) => SetAvailability(on, primary);

    public void SetLocked(bool on, bool primary)
    {
    }

    public void OnPlayerEnter()
    {
    }

    /// <summary>
    /// Routes to OnUseCancelled, whose body is empty. SetLit and SetInteractable also reach this
    /// method.
    /// </summary>
    public void OnPlayerExit() => OnUseCancelled();

    public float GetProgress() => Range;

    public void Use()
    {
    }

    public float GetMaxDistance() => 0;

    public float GetAngle() => 0;

    public float GetHeight() => 0;

    public IconKind GetBaseIcon() => CurrentIcon;

    public void OnHoverStart()
    {
    }

    public void OnHoverEnd()
    {
    }

    public void SetVisible(bool on, bool primary) => SetLocked(on, primary);

    public void Reset()
    {
    }

    public IconKind GetDefaultIcon() => CurrentIcon;

    public void OnInteractStart() => OnInteractEnd();

    public void OnInteractEnd()
    {
    }

    public void Highlight() => OnUseFinished();

    /// <summary>
    /// Either flag being true counts as entering, so SetInteractable(false, true) calls
    /// OnPlayerEnter. Only (false, false) reaches OnPlayerExit and from there OnUseCancelled.
    /// </summary>
    public void SetInteractable(bool on, bool primary)
    {
        if (on || primary)
            OnPlayerEnter();
        else
            OnPlayerExit();
    }

    public IconKind CurrentIcon => default;

    public IconKind Status => CurrentIcon;

    public float OutlineWidth => 0f;

    public float OutlineAlpha => 0f;

    public float CanUse(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public float GetCooldownTime() => 0;

    public float GetRequiredTime(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public float GetWeight() => 0;

    public void OnUseCancelled()
    {
    }

    public void OnUseCompleted()
    {
    }

    public float GetPriority() => 0;

    /// <summary>
    /// Of the two-flag setters, only this one reaches the branch in SetInteractable. SetFlags,
    /// SetVisible, SetOutline, SetHighlighted and SetPowered end in empty methods.
    /// </summary>
    public void SetEnabledState(bool on, bool primary) => SetInteractable(on, primary);

    public void SetOutline(bool on, bool primary) => SetReady(on, primary);

    public void ResetOutline()
    {
    }

    public float GetInteractCost(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public void SetPowered(bool on, bool primary) => SetActive(on, primary);

    public float GetEnergyCost(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public float GetSpeed() => 0;

    /// <summary>
    /// SetLit ignores both of its arguments and calls OnPlayerExit. As a result, OnStartPrompt and
    /// OnEndPrompt take the same path to OnUseCancelled.
    /// </summary>
    public void OnStartPrompt() => SetLit(true, false);

    public void OnEndPrompt() => SetLit(false, true);

    public void SetReady(bool on, bool primary)
    {
    }

    public void SetActive(bool on, bool primary)
    {
    }

    public void Start()
    {
    }

    public float GetSecondaryCost(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public void SetHighlighted(bool on, bool primary) => SetReady(on, primary);

    public IconKind GetPrimaryIcon() => CurrentIcon;

    public float GetLoadTime() => Range;

    public float GetTimeFor(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    public void SetLit(bool on, bool primary) => OnPlayerExit();

    public float GetOffset() => 0;

    public float GetAmount(GameData.PlayerInfo player, out bool canUse, out bool couldUse)
    {
        canUse = false;
        couldUse = false;
        return 0f;
    }

    /// <summary>
    /// Fixed at 0. PromptDistance, GetRange, GetProgress, GetLoadTime, GetScale, GetRadius and
    /// GetAngleOffset all return this value, so changing it changes all of them at once.
    /// </summary>
    public float Range => 0f;

    public float GetScale() => Range;

    public IconKind GetFallbackIcon() => CurrentIcon;

    public float GetRadius() => Range;

    public float GetAngleOffset() => Range;
}

public static class ItemRegistry3
{
    /// <summary>
    /// The field has no initializer and the static class is not partial, so the array reads as
    /// null.
    /// </summary>
    public static readonly DoorRoom[] Items;
}
