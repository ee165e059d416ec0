// Stand-in for the input library's entry point (ReInput: mapping, players, controllers) and its
// Player. The input manager's part (which actions and controllers exist, what the devices give each
// player this frame) is set by the program that hosts the scripts.
using System.Collections.Generic;
using System.Linq;

namespace Rewired
{
    public static class ReInput
    {
        // True once an input manager has set the library up.
        public static bool isReady { get; set; }

        public static MappingHelper mapping { get; } = new MappingHelper();
        public static PlayerHelper players { get; } = new PlayerHelper();
        public static ControllerHelper controllers { get; } = new ControllerHelper();

        public class MappingHelper
        {
            public readonly List<InputAction> Actions = new List<InputAction>();

            // -1 when no action has that name.
            public int GetActionId(string actionName) => Actions.FirstOrDefault(a => a.name == actionName)?.id ?? -1;
        }

        public class PlayerHelper
        {
            public readonly List<Player> Players = new List<Player>();

            public Player GetPlayer(int playerId) => Players.FirstOrDefault(p => p.id == playerId);
        }

        public class ControllerHelper
        {
            public readonly List<Controller> Controllers = new List<Controller>();

            public T[] GetControllers<T>() where T : Controller => Controllers.OfType<T>().ToArray();
        }
    }

    public class InputAction
    {
        public InputAction(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public int id { get; }
        public string name { get; }
    }

    public class Player
    {
        public Player(int id) => this.id = id;

        public int id { get; }

        // What the player's devices give this frame: axis values and the buttons just pressed,
        // by action id.
        public readonly Dictionary<int, float> Axes = new Dictionary<int, float>();
        public readonly HashSet<int> ButtonsPressed = new HashSet<int>();

        public float GetAxis(int actionId) => Axes.TryGetValue(actionId, out float value) ? value : 0f;

        public float GetAxis(string actionName) => GetAxis(ReInput.mapping.GetActionId(actionName));

        public bool GetButtonDown(int actionId) => ButtonsPressed.Contains(actionId);
    }
}
