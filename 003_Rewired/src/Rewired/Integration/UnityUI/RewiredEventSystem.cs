using UnityEngine;
using UnityEngine.EventSystems;

namespace Rewired.Integration.UnityUI {
    /// <summary>
    /// Extends the Unity EventSystem component so that Rewired can respond to UI input and events.
    /// </summary>
    [AddComponentMenu("Event/Rewired Event System")]
    public class RewiredEventSystem : EventSystem {

        /// <summary>
        /// Private but serialized, so the value set in the Inspector is saved with the scene or
        /// prefab and survives reloads. New components start with false unless this default
        /// changes.
        /// </summary>
        [Tooltip("Set to true if the EventSystem should always be updated, regardless of whether the mouse moved since last evaluation. This is not necessary if you are using Rewired for all input. Leave false if you need to be able to control the mouse cursor and mouse position yourself instead of letting Unity do it or if you would like to eliminate the overhead of unnecessarily mouse checks every frame.")]
        [SerializeField] private bool _alwaysUpdate = false;
    }
}
