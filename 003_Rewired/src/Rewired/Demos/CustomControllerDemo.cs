/*
 * Binds this component to one Rewired custom controller chosen by tag, resets that controller's
 * inputs, and each frame copies its axis and button values into local arrays. Awake does the setup
 * only when Rewired is ready, and otherwise destroys the object. When ready, it looks up the
 * action ids, picks the controller, zeroes its inputs and sizes the arrays from the controller's
 * counts. Update relies on that setup, and OnDestroy turns off the touch events that Awake may
 * have turned on.
 */
namespace Rewired.Demos
{
    using System;
    using UnityEngine;

    [AddComponentMenu("")]
    public partial class CustomControllerDemo : MonoBehaviour
    {
        public int playerId;
        public string controllerTag = string.Empty;
        public bool useUpdateCallbacks;
        [NonSerialized]
        private bool initialized = true;
        private int horizontalActionId;
        private int verticalActionId;
        private float[] axisValues;
        private bool[] buttonValues;
        private TouchJoystickExample[] joysticks;
        private TouchButtonExample[] buttons;
        private CustomController controller;

        private void Awake()
        {
            if (!ReInput.isReady)
            {
                Destroy(base.gameObject);
            }
            else
            {
                int num;
                this.horizontalActionId = ReInput.mapping.GetActionId("Horizontal");
                this.verticalActionId = ReInput.mapping.GetActionId("Vertical");
                // If no tag matches, the loop ends holding the last controller in the array, so
                // the field stays null only when the array is empty.
                CustomController[] system = ReInput.controllers.GetControllers<CustomController>();
                for (int i = 0; i < system.Length; i++)
                {
                    this.controller = system[i];
                    // The test compares the current controller's tag with controllerTag.
                    if (string.Equals(this.controller.tag, controllerTag))
                    {
                        break;
                    }
                }
                if (this.controller != null)
                {
                    // Every axis and button starts at zero or false, matching the new arrays'
                    // default values, so both agree on the first frame.
                    for (num = 0; num < this.controller.axisCount; num++)
                    {
                        this.controller.SetAxisValue(num, 0f);
                    }
                    for (num = 0; num < this.controller.buttonCount; num++)
                    {
                        this.controller.SetButtonValue(num, false);
                    }
                    this.axisValues = new float[this.controller.axisCount];
                    this.buttonValues = new bool[this.controller.buttonCount];
                    // Touch events are enabled only when update callbacks are off; OnDestroy
                    // disables both again.
                    if (!this.useUpdateCallbacks)
                    {
                        this.controller.SetTouchButtonEventsEnabled(true);
                        this.controller.SetTouchJoystickEventsEnabled(true);
                    }
                }
                this.joysticks = base.GetComponentsInChildren<TouchJoystickExample>(true);
                this.buttons = base.GetComponentsInChildren<TouchButtonExample>(true);
            }
        }

        private void OnDestroy()
        {
            if (this.controller != null)
            {
                this.controller.SetTouchButtonEventsEnabled(false);
                this.controller.SetTouchJoystickEventsEnabled(false);
            }
        }

        private void Update()
        {
            // The null check covers the case where Awake found no controller; the arrays exist
            // only when it found one.
            if (ReInput.isReady && (this.controller != null))
            {
                Player player = ReInput.players.GetPlayer(this.playerId);
                // The horizontal and vertical action ids also serve as the axis indexes written on
                // the controller.
                if (IsHorizontalActive(this.horizontalActionId))
                {
                    this.controller.SetAxisValue(this.horizontalActionId, player.GetAxis(this.horizontalActionId));
                }
                if (IsVerticalActive(this.verticalActionId))
                {
                    this.controller.SetAxisValue(this.verticalActionId, player.GetAxis(this.verticalActionId));
                }
                // A value is copied only where it differs, so each array entry ends equal to the
                // controller's current value at that index.
                for (int i = 0; i < this.axisValues.Length; i++)
                {
                    if (this.axisValues[i] != this.controller.GetAxisValue(i))
                    {
                        this.axisValues[i] = this.controller.GetAxisValue(i);
                    }
                }
                for (int j = 0; j < this.buttonValues.Length; j++)
                {
                    if (this.buttonValues[j] != this.controller.GetButton(j))
                    {
                        this.buttonValues[j] = this.controller.GetButton(j);
                    }
                }
            }
        }
    }
}
