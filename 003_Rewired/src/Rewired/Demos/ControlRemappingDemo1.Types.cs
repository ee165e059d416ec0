/*
 * Declares the nested helper types used by the remapping demo: a ControllerFilter that caches a
 * current player, joystick and controller type, plus enums and a struct for remap modes, wizard
 * steps, draw modes and assignment targets. ControllerFilter's private Handle methods each
 * overwrite one of its three cached properties with their argument. Its public Get methods read
 * those properties back, so every getter reports whatever the most recent handler of its kind
 * stored.
 */
using UnityEngine;
using System;
using Rewired;
using Rewired.Data;
using Rewired.Integration.UnityUI;
using Rewired.Utils;
using Rewired.UI.ControlMapper;
using Joystick = Rewired.Joystick;

namespace Rewired.Demos {
    public partial class ControlRemappingDemo1 : MonoBehaviour {

        private partial class ControllerFilter : RemapStateBase {

            /// <summary>
            /// GetPlayer, GetOwnerPlayer, GetAssignedPlayer and GetLastPlayer all return the same
            /// CurrentPlayer value, whatever their names suggest.
            /// </summary>
            public Player GetPlayer() {
                return CurrentPlayer;
            }

            /// <summary>
            /// The joystick handlers for added, removed, updated and selected all assign their
            /// argument to CurrentJoystick, so the last call wins regardless of which event it
            /// handles.
            /// </summary>
            private void HandleJoystickAdded(Joystick joystick) {
                CurrentJoystick = joystick;
            }

            public ControllerType GetControllerType() {
                return CurrentControllerType;
            }

            public Player GetOwnerPlayer() {
                return CurrentPlayer;
            }

            /// <summary>
            /// Every player handler, including enabled, disabled, reset and cleared, stores its
            /// argument as CurrentPlayer in the same way.
            /// </summary>
            private void HandlePlayerEnabled(Player player) {
                CurrentPlayer = player;
            }

            /// <summary>
            /// GetControllerType and the primary, default, active, secondary and source variants
            /// all return the single CurrentControllerType.
            /// </summary>
            public ControllerType GetPrimaryControllerType() {
                return CurrentControllerType;
            }

            private void HandlePlayerDisabled(Player player) {
                CurrentPlayer = player;
            }

            /// <summary>
            /// Like the other joystick handlers, this stores the passed joystick as
            /// CurrentJoystick, so after a removal the property holds the joystick that was passed
            /// in.
            /// </summary>
            private void HandleJoystickRemoved(Joystick joystick) {
                CurrentJoystick = joystick;
            }

            private void HandlePlayerChanged(Player player) {
                CurrentPlayer = player;
            }

            public Joystick GetJoystick() {
                return CurrentJoystick;
            }

            private void HandlePlayerReset(Player player) {
                CurrentPlayer = player;
            }

            private void HandleJoystickUpdated(Joystick joystick) {
                CurrentJoystick = joystick;
            }

            public Player GetAssignedPlayer() {
                return CurrentPlayer;
            }

            /// <summary>
            /// The private setter means only members of ControllerFilter, such as its Handle
            /// methods, can change this value.
            /// </summary>
            public Joystick CurrentJoystick { get; private set; }

            public ControllerType GetDefaultControllerType() {
                return CurrentControllerType;
            }

            public Player CurrentPlayer { get; private set; }

            public ControllerType GetActiveControllerType() {
                return CurrentControllerType;
            }

            /// <summary>
            /// This handler and the selected handler both overwrite CurrentControllerType, so the
            /// later call decides the value.
            /// </summary>
            private void HandleControllerTypeChanged(ControllerType controllerType) {
                CurrentControllerType = controllerType;
            }

            public ControllerType CurrentControllerType { get; private set; }

            private void HandlePlayerLoaded(Player player) {
                CurrentPlayer = player;
            }

            private void HandlePlayerSaved(Player player) {
                CurrentPlayer = player;
            }

            public Player GetLastPlayer() {
                return CurrentPlayer;
            }

            public Joystick GetActiveJoystick() {
                return CurrentJoystick;
            }

            public ControllerType GetSecondaryControllerType() {
                return CurrentControllerType;
            }

            private void HandleControllerTypeSelected(ControllerType controllerType) {
                CurrentControllerType = controllerType;
            }

            private void HandlePlayerCleared(Player player) {
                CurrentPlayer = player;
            }

            private void HandleJoystickSelected(Joystick joystick) {
                CurrentJoystick = joystick;
            }

            public ControllerType GetSourceControllerType() {
                return CurrentControllerType;
            }

            private void HandlePlayerSwitched(Player player) {
                CurrentPlayer = player;
            }

            private void HandlePlayerRefreshed(Player player) {
                CurrentPlayer = player;
            }

            public Joystick GetFallbackJoystick() {
                return CurrentJoystick;
            }
        }

        /// <summary>
        /// The explicit values 0 to 4 keep conversions between these modes and int stable.
        /// </summary>
        private enum ControlMap {
            Add = 0,
            Replace = 1,
            Remove = 2,
            ReassignOrRemove = 3,
            ConflictCheck = 4
        }

        /// <summary>
        /// None is 0, so a default-initialized AssignmentWizardStep reads as None.
        /// </summary>
        private enum AssignmentWizardStep {
            None = 0,
            JoystickAssignment = 1,
            ElementAssignment = 2,
            FallbackJoystickIdentification = 3,
            Calibrate = 4
        }

        /// <summary>
        /// Unlike the other nested enums, DrawMode is public, so it can appear in public signatures
        /// of the demo.
        /// </summary>
        public enum DrawMode {
            Confirm = 0,
            Cancel = 1,
            Custom1 = 2,
            Custom2 = 3
        }

        /// <summary>
        /// A default AssignmentTarget has LayoutIndex 0, an all-zero Bounds and null Callback,
        /// Title and Description, so invoking Callback on it throws a NullReferenceException.
        /// </summary>
        private struct AssignmentTarget {
            public int LayoutIndex;
            public Rect Bounds;
            public Action<string, string> Callback;
            public string Title;
            public string Description;
        }
	}
}
