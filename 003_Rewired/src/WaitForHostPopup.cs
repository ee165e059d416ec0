/*
 * Unity component whose public fields expose a content object and a default-selected UI element,
 * set in the inspector.
 */
using UnityEngine;

public class WaitForHostPopup : DestroyableSingleton<WaitForHostPopup> {
    public GameObject Content;

    public UiElement DefaultButtonSelected;

    public void Show() { }
    public void ExitGame() { }
    public void Hide() { }
}
