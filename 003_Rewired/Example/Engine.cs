using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part, which a scene and the player loop would play: makes objects and components,
/// calls the callbacks the engine calls by name, moves the clock on and points the mouse.
/// </summary>
public static class Engine
{
    // A new scene: the objects of the last one are destroyed.
    public static void NewScene()
    {
        foreach (Transform root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)) Object.Destroy(root.gameObject);
        Input.ReleasedMouseButtons.Clear();
    }

    public static GameObject Make(string name, Transform parent = null, float x = 0f, float y = 0f)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    public static T Make<T>(string name, Transform parent = null, float x = 0f, float y = 0f) where T : Component =>
        Make(name, parent, x, y).AddComponent<T>();

    // Awake, Start, Update, FixedUpdate, OnEnable: whichever the script declares, public or not.
    public static void Call(Component script, string callback) =>
        script.GetType().GetMethod(callback, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null)?.Invoke(script, null);

    // One frame of deltaTime seconds: the clock moves on, then each script's Update runs.
    public static void Frame(float deltaTime, params Component[] scripts)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (Component script in scripts) Call(script, "Update");
    }

    // Puts the mouse over a point of the world, as the main camera sees it.
    public static void PointAt(Vector3 world)
    {
        Camera camera = Camera.main;
        float pixelsPerUnit = camera.pixelHeight / (2f * camera.orthographicSize);
        Vector3 c = camera.transform.position;
        Input.mousePosition = new Vector3((world.x - c.x) * pixelsPerUnit + camera.pixelWidth / 2f, (world.y - c.y) * pixelsPerUnit + camera.pixelHeight / 2f, 0f);
    }
}
