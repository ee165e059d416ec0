/*
 * Declares a Unity MonoBehaviour holding references for a tabbed player menu: tab buttons, two
 * sprites, a back button, a default button and a list of controller-selectable elements. Every
 * method here, including Start, has an empty body, so calling any of them changes no state; the
 * fields hold only what the Inspector or other code assigns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Rewired;
using Rewired.Utils;
using Rewired.Data.Mapping;
using UnityEngine.Events;

using static UnityEngine.UI.Button;

public class CustomPlayerMenu : MonoBehaviour
{
    /// <summary>
    /// Static, and no method in this class assigns it, so it stays null until other code sets it.
    /// </summary>
    public static CustomPlayerMenu Instance;
    public TabButton[] Tabs;
    /// <summary>
    /// No method in this class reads or writes it, so it keeps its default of 0.
    /// </summary>
    private int IdTab;
    public Sprite NormalColor;
    public Sprite SelectedColor;

    public UiElement BackButton;
    public UiElement DefaultButtonSelected;
    public List<UiElement> ControllerSelectable;

    public void OnTabHighlighted(GameObject tab)
    {
    }

    public void OnTabClicked(GameObject tab)
    {
    }

    public void SetControllerMode(bool enabled)
    {
    }

    public void NavigateNextTab()
    {
    }

    public void OpenTab(GameObject tab)
    {
    }

    public void NavigatePreviousTab()
    {
    }

    public void OnSubmenuItemHover(GameObject item)
    {
    }

    public void OnTabDeselected(GameObject tab)
    {
    }

    public void Start()
    {
    }

    public void SetMenuInteractable(bool enabled)
    {
    }

    public void ConfirmSelection()
    {
    }

    public void ToggleMenu()
    {
    }

    public void SetBackButtonVisible(bool enabled)
    {
    }

    public void Close(bool enabled)
    {
    }

    public void OnTabPointerExit(GameObject tab)
    {
    }

    public void OnTabPointerEnter(GameObject tab)
    {
    }

    public void MoveSelectionDown()
    {
    }

    public void SetTabsLocked(bool enabled)
    {
    }

    public void ReturnToMainMenu()
    {
    }

    public void SetControllerNavigationEnabled(bool enabled)
    {
    }

    public void OnBackButtonPressed(GameObject button)
    {
    }

    public void OnDefaultButtonPressed(GameObject button)
    {
    }
}
