/*
 * Runs a switch puzzle over the SpriteRenderers in Buttons, where each switch's on/off state is
 * its flipY value. FlipSwitch is the core: it toggles one switch, retints it through
 * SetButtonSprite when it turns off, and calls StartSequence to open MyDoor's doorway once every
 * switch is on. Five public methods each flip indices 0 to 5 once in a fixed order, so each one
 * inverts all six states. SetDoor stores a door and opens it, and CountdownTick closes it. The
 * other tint methods each set a random colour from their own two-colour gradient, and many methods
 * have empty bodies.
 */
using System;
using InnerNet;
using UnityEngine;

/// <summary>
/// State lives only in the Buttons' flipY flags and in MyDoor. No count of switches that are on is
/// kept, so every completion check rescans the whole of Buttons.
/// </summary>
public class DoorBreakerGame : Minigame, IDoorListener
{
    /// <summary>
    /// StartSequence opens this door's doorway and CountdownTick closes it; SetDoor assigns it. It
    /// must be set before any flip turns the last switch on, or StartSequence throws.
    /// </summary>
    public PlainDoor MyDoor;

    /// <summary>
    /// The sequence methods index this array from 0 to 5, so fewer than six entries throws
    /// IndexOutOfRangeException. Every entry must be non-null, because the all-on check reads flipY
    /// on each. Entries past index 5 also count in that check, so the door stays shut until they
    /// are on too.
    /// </summary>
    public SpriteRenderer[] Buttons;
    public AudioClip FlipSound;

    public void ResetPuzzle()
    {
    }

    /// <summary>
    /// Flips each of Buttons 0 to 5 exactly once, so every one of their states inverts whatever the
    /// order. With all six off and no other entries, none is retinted and the all-on check passes
    /// only on the sixth flip, opening the door once. With all six on, each turns off and draws a
    /// new random tint.
    /// </summary>
    public void OnDoorAssigned(PlainDoor door)
    {
        FlipSwitch(Buttons[1]);
        FlipSwitch(Buttons[3]);
        FlipSwitch(Buttons[0]);
        FlipSwitch(Buttons[4]);
        FlipSwitch(Buttons[2]);
        FlipSwitch(Buttons[5]);
    }

    /// <summary>
    /// Same effect on states as OnDoorAssigned, in a different order. Order matters for mixed
    /// starting states: the door opens on the first flip that leaves all switches on, which can
    /// fall mid-sequence, and later flips turn switches off without closing it. Example: with only
    /// index 1 off, flipping 1 first opens the door, then 3, 0, 5, 4 and 2 turn off and are
    /// retinted.
    /// </summary>
    public void ShowHint()
    {
        FlipSwitch(Buttons[1]);
        FlipSwitch(Buttons[3]);
        FlipSwitch(Buttons[0]);
        FlipSwitch(Buttons[5]);
        FlipSwitch(Buttons[4]);
        FlipSwitch(Buttons[2]);
    }

    /// <summary>
    /// Flips 5, 3, 4, 1, 2 and then 0. Running any two of the six-flip methods back to back inverts
    /// each state twice and returns it to where it started, but the tints drawn along the way
    /// remain.
    /// </summary>
    public void HideHint()
    {
        FlipSwitch(Buttons[5]);
        FlipSwitch(Buttons[3]);
        FlipSwitch(Buttons[4]);
        FlipSwitch(Buttons[1]);
        FlipSwitch(Buttons[2]);
        FlipSwitch(Buttons[0]);
    }

    /// <summary>
    /// Reorders nothing in Buttons; it flips 5, 3, 4, 0, 2 and 1, inverting every state like the
    /// other sequence methods.
    /// </summary>
    public void ShuffleButtons()
    {
        FlipSwitch(Buttons[5]);
        FlipSwitch(Buttons[3]);
        FlipSwitch(Buttons[4]);
        FlipSwitch(Buttons[0]);
        FlipSwitch(Buttons[2]);
        FlipSwitch(Buttons[1]);
    }

    /// <summary>
    /// Plays no audio; it flips 1, 0, 3, 5, 4 and 2 once each. Each switch that turns off draws a
    /// new random tint, so final colours differ from run to run even when the states match.
    /// </summary>
    public void PlayFlipSound()
    {
        FlipSwitch(Buttons[1]);
        FlipSwitch(Buttons[0]);
        FlipSwitch(Buttons[3]);
        FlipSwitch(Buttons[5]);
        FlipSwitch(Buttons[4]);
        FlipSwitch(Buttons[2]);
    }

    /// <summary>
    /// Unity calls Start once before the first frame. With an empty body, MyDoor and Buttons have
    /// to be assigned elsewhere before any flip.
    /// </summary>
    public void Start()
    {
    }

    /// <summary>
    /// Toggles one switch. A switch that ends unflipped gets a new random tint. A flip that leaves
    /// every switch in Buttons flipped calls StartSequence, which opens MyDoor's doorway. Nothing
    /// here closes the doorway again. A null button or a null MyDoor throws NullReferenceException.
    /// </summary>
    public void FlipSwitch(SpriteRenderer button)
    {
        // flipY doubles as the state: true means on.
        button.flipY = !button.flipY;
        bool flag = !button.flipY;
        // flag is true when this flip has just turned the switch off.
        if (flag)
        {
            // A switch turning off gets a fresh random tint, while a switch turning on keeps the
            // colour it already had.
            SetButtonSprite(button);
        }
        else if (Array.TrueForAll(Buttons, b => b.flipY))
        {
            // The all-on check runs only after a switch turns on, since turning one off cannot
            // complete the set. Array.TrueForAll returns true for an empty array, so with an empty
            // Buttons, any button passed in that turns on opens the door.
            StartSequence();
        }
    }

    public void CheckSolved()
    {
    }

    /// <summary>
    /// Picks a random colour on a linear blend from yellow at 0 to (0, 0.5, 0.75) at 1.
    /// </summary>
    public void ToggleButtonOn(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.yellow, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0f, 0.5f, 0.75f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        // The float overload of Random.Range includes both ends, so either end colour can appear.
        // Both alpha keys are 1, so the result is always opaque.
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Tints from green to magenta and leaves flipY alone, so the switch's state survives the call.
    /// </summary>
    public void ResetButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.green, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.magenta, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Tints from cyan at 0 to grey (0.5, 0.5, 0.5) at 1.
    /// </summary>
    public void HighlightButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.cyan, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.grey, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void OpenDoor(PlainDoor door)
    {
    }

    public void PressButton(SpriteRenderer button)
    {
    }

    public void CloseDoor(PlainDoor door)
    {
    }

    public void LockDoor(PlainDoor door)
    {
    }

    public void UnlockDoor(PlainDoor door)
    {
    }

    /// <summary>
    /// Red to green. Gradient.Evaluate blends the two keys linearly, so t = 0.25 gives (0.75, 0.25,
    /// 0, 1).
    /// </summary>
    public void DimButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.red, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.green, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Blue to red; t = 0.5 gives (0.5, 0, 0.5, 1).
    /// </summary>
    public void GlowButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.blue, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.red, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void ClearButtons()
    {
    }

    public void RegisterDoor(PlainDoor door)
    {
    }

    /// <summary>
    /// Turns off parts of this object by position: the BoxCollider2D on it, child 1 and the
    /// SpriteRenderer on child 2. Child order in the hierarchy therefore matters, and fewer than
    /// three children makes GetChild throw. Nothing here turns them back on.
    /// </summary>
    public void ScheduleReset()
    {
        base.transform.GetComponent<BoxCollider2D>().enabled = false;
        base.transform.GetChild(1).gameObject.SetActive(false);
        base.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Dark red (0.5, 0, 0) to dark blue (0, 0, 0.5); t = 0.5 gives (0.25, 0, 0.25, 1).
    /// </summary>
    public void FadeButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0.5f, 0f, 0f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0f, 0f, 0.5f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void CountdownTick()
    {
        // Closes the doorway that SetDoor and StartSequence open. A null MyDoor throws
        // NullReferenceException.
        MyDoor.SetDoorway(false);
    }

    public void DetachDoor(PlainDoor door)
    {
    }

    public void AttachDoor(PlainDoor door)
    {
    }

    public void SetDoor(PlainDoor door)
    {
        // The door opens before it is stored, so a null door throws before MyDoor changes and the
        // old door stays assigned.
        door.SetDoorway(true);
        // From here on, StartSequence and CountdownTick act on this door.
        MyDoor = door;
    }

    public void EnableDoorInput(PlainDoor door)
    {
    }

    /// <summary>
    /// Tints from (0.75, 0.5, 0) to (0.5, 0, 0.75); t = 0.5 gives (0.625, 0.25, 0.375, 1).
    /// </summary>
    public void ApplyButtonColor(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0.75f, 0.5f, 0f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0.5f, 0f, 0.75f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void PlayWinEffect()
    {
    }

    public void NotifyDoorMoved(PlainDoor door)
    {
    }

    /// <summary>
    /// FlipSwitch calls only this tint method. It sets no sprite, only a colour between yellow and
    /// grey. Unity's yellow is (1, 0.92, 0.016), so t = 0.5 gives about (0.75, 0.71, 0.26, 1).
    /// </summary>
    public void SetButtonSprite(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.yellow, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.grey, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Called on a flip that leaves every switch flipped. Repeated calls just set the doorway open
    /// again.
    /// </summary>
    public void StartSequence()
    {
        MyDoor.SetDoorway(true);
    }

    /// <summary>
    /// Tints from brown (0.5, 0.25, 0) to (0.25, 0, 0.5); the green channel falls from 0.25 to 0 as
    /// t rises.
    /// </summary>
    public void MarkButtonUsed(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0.5f, 0.25f, 0f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0.25f, 0f, 0.5f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void HandleDoorClosed(PlainDoor door)
    {
    }

    public void HandleDoorOpened(PlainDoor door)
    {
    }

    public void RefreshDoorState(PlainDoor door)
    {
    }

    public void ResetTimer()
    {
    }

    public void SyncDoor(PlainDoor door)
    {
    }

    /// <summary>
    /// Tints from dark blue (0, 0, 0.5) to (0.75, 0.5, 0). Blue and red move in opposite
    /// directions, so at t = 0.5 the result is (0.375, 0.25, 0.25, 1).
    /// </summary>
    public void ShowButtonLabel(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0f, 0f, 0.5f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0.75f, 0.5f, 0f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void FinishRound()
    {
    }

    /// <summary>
    /// Tints from (0.25, 0.5, 0) to (0, 0.5, 0.5). Green stays at 0.5 for every t, and only red and
    /// blue shift.
    /// </summary>
    public void FlashButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0.25f, 0.5f, 0f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0f, 0.5f, 0.5f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void ConfirmDoor(PlainDoor door)
    {
    }

    /// <summary>
    /// Magenta to green is ResetButton's gradient run backwards. Since t is uniform, both methods
    /// draw from the same set of colours.
    /// </summary>
    public void ShakeButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(Color.magenta, 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.green, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Tints from (0, 0.5, 0.25) to cyan (0, 1, 1). Red stays 0, so every result lies on a
    /// green-blue blend.
    /// </summary>
    public void SelectButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0f, 0.5f, 0.25f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(Color.cyan, 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Tints from (0.5, 0, 0.25) to mid grey; t = 0.5 gives (0.5, 0.25, 0.375, 1).
    /// </summary>
    public void DeselectButton(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0.5f, 0f, 0.25f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0.5f, 0.5f, 0.5f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    /// <summary>
    /// Tints from (0.75, 0, 0.5) to (0.5, 0.75, 0); t = 0.5 gives (0.625, 0.375, 0.25, 1).
    /// </summary>
    public void SetButtonLocked(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0.75f, 0f, 0.5f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0.5f, 0.75f, 0f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void ForceDoorOpen(PlainDoor door)
    {
    }

    /// <summary>
    /// Plays nothing. It tints from (0, 0.5, 0.5) to (0.5, 0.5, 0), so green stays 0.5 while red
    /// and blue trade places.
    /// </summary>
    public void PlayButtonSound(SpriteRenderer button)
    {
        GradientColorKey gradientColorKey = new GradientColorKey(new Color(0f, 0.5f, 0.5f, 1f), 0f);
        GradientAlphaKey gradientAlphaKey = new GradientAlphaKey(1f, 0f);
        GradientColorKey gradientColorKey2 = new GradientColorKey(new Color(0.5f, 0.5f, 0f, 1f), 1f);
        GradientAlphaKey gradientAlphaKey2 = new GradientAlphaKey(1f, 1f);
        Gradient gradient = new Gradient();
        gradient.colorKeys = new GradientColorKey[]
        {
            gradientColorKey,
            gradientColorKey2
        };
        gradient.alphaKeys = new GradientAlphaKey[]
        {
            gradientAlphaKey,
            gradientAlphaKey2
        };
        button.color = gradient.Evaluate(UnityEngine.Random.Range(0f, 1f));
    }

    public void ForceDoorClose(PlainDoor door)
    {
    }

    /// <summary>
    /// Has no body. The door opens on completion because FlipSwitch calls StartSequence, not
    /// because of this method.
    /// </summary>
    public void CompletePuzzle()
    {
    }
}
