/*
 * Unity component with inspector-editable fields for a duration, open and closed positions, an
 * edge anchor, and a close event.
 */
using UnityEngine;
using UnityEngine.UI;

public class EdgeTransition : MonoBehaviour {
    public float Duration;
    public Vector3 OpenPosition;
    public Vector3 ClosedPosition;
    public AspectPosition.EdgeAnchor Alignment;
    public Button.ButtonClickedEvent OnClose;

    public void Awake() { }
    public void Close() { }
    public void Open() { }
}
