// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, ScriptableObject). Objects live in memory in one scene; the program that
// hosts the scripts plays the engine's loop (calls Awake, Start, Update and sets Time and Input).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Destroy takes effect at this time; until then the object is alive.
        float destroyAt = float.PositiveInfinity;

        public string name { get; set; }

        internal virtual bool Alive => Time.time < destroyAt;

        // A destroyed object compares equal to null and tests false, as in the engine.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && o.Alive;

        public static bool operator ==(Object a, Object b) =>
            ReferenceEquals(a, b) || (ReferenceEquals(a, null) ? !b : ReferenceEquals(b, null) && !a);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj, float t = 0f)
        {
            // Unlike Unity, which destroys at the end of the frame, the object tests false at once
            // when t is 0, since Time.time is no longer below destroyAt. It also stays in the
            // scene and in its GameObject's component list, so GetComponent can still return it.
            obj.destroyAt = Time.time + t;
        }

        // The live components of type T on active objects of the scene.
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.scene.Where(go => go && go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();

        public static T Instantiate<T>(T original) where T : Object
        {
            if (!(original is GameObject) && !(original is Component))
                return (T)original.MemberwiseClone();
            GameObject root = original as GameObject ?? ((Component)(Object)original).gameObject;
            // Copies the object, its components and children, then points every reference the
            // copies hold into the original tree at the matching copy.
            var map = new Dictionary<Object, Object>();
            foreach (GameObject go in root.transform.Tree().Select(t => t.gameObject))
            {
                map[go] = (Object)go.MemberwiseClone();
                foreach (Component c in go.components) map[c] = (Object)c.MemberwiseClone();
            }
            // Copies are shallow: lists and arrays of Objects are copied and remapped, but other
            // reference fields, such as a list of numbers, stay shared with the original.
            foreach (Object copy in map.Values)
                for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, Remap(f.GetValue(copy), map));
            var rootCopy = (GameObject)map[root];
            rootCopy.name = root.name + "(Clone)";
            // Keeping the local values with no parent puts the copy at the original's local
            // position and rotation, while Unity's Instantiate keeps the original's world
            // position.
            rootCopy.transform.SetParent(null, false);
            GameObject.scene.AddRange(map.Values.OfType<GameObject>());
            return (T)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copy = Instantiate(original);
            Transform t = (copy as GameObject)?.transform ?? ((Component)(Object)copy).transform;
            t.SetParent(parent, false);
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object copy) ? copy : o;
            if (value is IList list && value is IEnumerable<Object>)
            {
                IList copy = value is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
                for (int i = 0; i < copy.Count; i++) copy[i] = Remap(copy[i], map);
                return copy;
            }
            return value;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();
        bool active = true;

        public int layer;
        public string tag = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            scene.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal override bool Alive => base.Alive && (transform.parent == null || transform.parent.gameObject.Alive);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            transform.Tree().Where(t => includeInactive || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        internal override bool Alive => base.Alive && gameObject.Alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class Transform : Component
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = p;
                rotation = r;
            }
        }

        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(lossyScale, point);

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 d = Quaternion.Inverse(rotation) * (point - position);
            Vector3 s = lossyScale;
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }

        // This transform and all below it, depth first.
        internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.SelectMany(c => c.Tree()));
    }
}
