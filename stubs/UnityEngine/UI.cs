// Stand-in for the engine's UI, event and text packages (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems, UnityEngine.SceneManagement, UnityEngine.TextCore, TMPro): the scripts
// only hold these types in fields or derive from them.
namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }
    }

    public class Image : MonoBehaviour
    {
    }

    public class Text : MonoBehaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}

// Namespaces the scripts import without using a type from them.
namespace UnityEngine.SceneManagement { internal class Imported { } }
namespace UnityEngine.TextCore { internal class Imported { } }
namespace TMPro { internal class Imported { } }
