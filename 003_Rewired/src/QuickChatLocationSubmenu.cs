/*
 * Unity component that caches its sibling QuickChatSubmenu when it awakes and holds an
 * inspector-set list of lobby locations.
 */
using UnityEngine;

[RequireComponent(typeof(QuickChatSubmenu))]
public class QuickChatLocationSubmenu : MonoBehaviour {
    private QuickChatSubmenu _submenu;

    public StringNames[] lobbyLocations;

    private string selected;

    private void Awake() {
        // RequireComponent makes Unity keep a QuickChatSubmenu on this GameObject for this lookup.
        this._submenu = GetComponent<QuickChatSubmenu>();
    }
}
