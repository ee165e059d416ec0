/*
 * A Unity component that holds settings for a menu driven by controller input: two flags, a back
 * element, a default element and a list of selectable UiElement entries. Unity serializes its
 * public fields, so they can be set in the Inspector or by other scripts.
 */
using System.Collections.Generic;
using UnityEngine;

public class ControllerNavMenu : MonoBehaviour
{
    public bool openInOnEnable;

    public bool gridNavigation;

    public UiElement BackButton;

    public UiElement DefaultButtonSelected;

    public List<UiElement> ControllerSelectable;

    private bool isMenuOpen;

    public void FocusFirstSelectable()
    {
    }

    public void MoveSelectionUp()
    {
    }

    public void NavigateUp()
    {
    }

    public void NavigateDown()
    {
    }

    public void SetDefaultSelection()
    {
    }

    public void OnButtonHighlighted()
    {
    }

    public void PlayNavigationSound()
    {
    }

    public void ScrollToSelected()
    {
    }

    public void EnableInputCapture()
    {
    }

    public void DisableInputCapture()
    {
    }

    /// <summary>
    /// Unity calls Start once, before this component's first Update and after its first OnEnable.
    /// </summary>
    private void Start()
    {
    }

    public void SelectButtonByIndex()
    {
    }

    public void GetCurrentSelectable()
    {
    }

    public void OpenMenu()
    {
    }

    /// <summary>
    /// Unity calls OnEnable each time the component becomes enabled while its GameObject is active,
    /// so this can run many times over the object's life.
    /// </summary>
    private void OnEnable()
    {
    }

    public void ConfirmSelection()
    {
    }

    public void ToggleMenuVisibility()
    {
    }

    public void PlayCloseAnimation()
    {
    }

    public void RegisterSelectable()
    {
    }

    public void ReturnToParentMenu()
    {
    }

    public void SubmitCurrentSelection()
    {
    }

    public void ForceCloseMenu()
    {
    }

    public void ActivateMenuPanel()
    {
    }

    public void DeactivateMenuPanel()
    {
    }

    /// <summary>
    /// Unity calls OnDisable when the component is disabled, when its GameObject becomes inactive,
    /// and before it is destroyed.
    /// </summary>
    private void OnDisable()
    {
    }

    public void SetInputEnabled()
    {
    }

    public void ShowAllSelectables()
    {
    }

    public void MoveSelectionToIndex()
    {
    }

    public void CycleSelectionForward()
    {
    }

    public void HandleTabSwitch()
    {
    }

    public void SetMenuSelectedIndex()
    {
    }

    public void SortSelectables()
    {
    }

    public void GetSelectableAtPoint()
    {
    }

    public void CloseMenu()
    {
    }

    public void ReleaseAllSelections()
    {
    }

    public void ConfigureWrapping()
    {
    }

    public void SetBackButton()
    {
    }
}
