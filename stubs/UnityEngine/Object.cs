// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): objects live in memory; the example program plays the engine's loop.
namespace UnityEngine
{
    public class Object
    {
    }
}
