// Stand-in for the engine's built-in components and assets (renderers, materials, meshes, camera,
// animator, particles, 2D colliders and rays, bodies, audio, text assets). Nothing is drawn or
// heard: each keeps the state the scripts set and answers from it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material ownMaterial;

        public bool enabled { get; set; } = true;

        // The renderer's own material, made on first use.
        public Material material
        {
            get => ownMaterial ?? (ownMaterial = new Material());
            set => ownMaterial = value;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipY { get; set; }
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Color color { get; set; } = Color.white;

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;
    }

    public class MaterialPropertyBlock
    {
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public class Sprite : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;

        public string text { get; }
    }

    // An orthographic camera over a screen of pixelWidth x pixelHeight.
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        /// <summary>
        /// Unity reads these sizes from the screen and they can't be set; here they start at 480 x
        /// 640 and the host may set them.
        /// </summary>
        public int pixelWidth { get; set; } = 480;
        public int pixelHeight { get; set; } = 640;

        // The enabled camera tagged "MainCamera".
        public static Camera main => GameObject.scene.Where(go => go && go.activeInHierarchy && go.tag == "MainCamera")
            .Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Unlike Unity, the camera is always taken as orthographic and unrotated, and
            // position.z is just added to its z. With the defaults, 2 x 5 / 640 = 0.015625 units
            // per pixel, so pixel (240, 320) maps to the camera's own x and y.
            float unitsPerPixel = 2f * orthographicSize / pixelHeight;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - pixelWidth / 2f) * unitsPerPixel, c.y + (position.y - pixelHeight / 2f) * unitsPerPixel, c.z + position.z);
        }
    }

    public class Animator : Behaviour
    {
        public string playingState { get; private set; }

        /// <summary>
        /// Only the state name is kept: layer and normalizedTime are ignored and nothing plays,
        /// unlike Unity.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) => playingState = stateName;
    }

    public class ParticleSystem : Component
    {
        readonly List<Burst> bursts = new List<Burst>();

        public int particleCount { get; private set; }
        public bool isPlaying { get; private set; } = true;

        public EmissionModule emission => new EmissionModule(this);

        /// <summary>
        /// Particles never expire here, so the count only grows until Clear; in Unity it falls as
        /// particles die.
        /// </summary>
        public void Emit(int count) => particleCount += count;

        public void Clear(bool withChildren) => Children(withChildren, p => p.particleCount = 0);

        public void Stop(bool withChildren) => Children(withChildren, p => p.isPlaying = false);

        void Children(bool withChildren, System.Action<ParticleSystem> act)
        {
            foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }) act(p);
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system) => this.system = system;

            public Burst GetBurst(int index) => system.bursts[index];

            public void SetBurst(int index, Burst burst)
            {
                while (system.bursts.Count <= index) system.bursts.Add(default);
                system.bursts[index] = burst;
            }
        }

        public struct Burst
        {
            public float time;
            public short maxCount;

            public Burst(float time, short count)
            {
                this.time = time;
                maxCount = count;
            }
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        internal virtual Rect WorldRect => default;

        public bool OverlapPoint(Vector2 point) => InPhysics && WorldRect.Contains(point);

        internal bool InPhysics => this && enabled && gameObject.activeInHierarchy;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
        public Vector2 offset { get; set; }

        internal override Rect WorldRect
        {
            get
            {
                // The box stays axis-aligned: rotation moves the offset centre but does not turn
                // the box, unlike Unity's BoxCollider2D.
                Vector3 centre = transform.TransformPoint(offset);
                Vector3 scale = transform.lossyScale;
                float w = Mathf.Abs(size.x * scale.x), h = Mathf.Abs(size.y * scale.y);
                return new Rect(centre.x - w / 2f, centre.y - h / 2f, w, h);
            }
        }
    }

    public struct ContactFilter2D
    {
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics2D
    {
        // Every collider the ray meets within distance, nearest first; one the ray starts in counts
        // at distance 0.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            var hits = new List<RaycastHit2D>();
            // Unlike Unity, direction is not normalized, so distance and each hit's distance are
            // measured in lengths of direction; layers are ignored.
            foreach (Collider2D c in GameObject.scene.Where(go => go).SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.InPhysics))
            {
                Rect r = c.WorldRect;
                float near = 0f, far = distance;
                if (Slab(origin.x, direction.x, r.xMin, r.xMax, ref near, ref far) && Slab(origin.y, direction.y, r.yMin, r.yMax, ref near, ref far))
                    hits.Add(new RaycastHit2D { collider = c, distance = near });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }

        static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
        {
            if (d == 0f) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            near = Mathf.Max(near, Mathf.Min(t1, t2));
            far = Mathf.Min(far, Mathf.Max(t1, t2));
            return near <= far;
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Nothing moves the object by this velocity here; in Unity the physics does.
        /// </summary>
        public Vector3 velocity { get; set; }
    }

    public class Rigidbody2D : Component
    {
    }

    // Moves its object by what it is asked to; there is no world to collide with.
    public class CharacterController : Component
    {
        public void Move(Vector3 motion) => transform.position = transform.position + motion;
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float xMin => x;
        public float yMin => y;
        public float xMax => x + width;
        public float yMax => y + height;

        public bool Contains(Vector2 point) => point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
    }

    public class RectTransform : Transform
    {
    }

    public enum RuntimePlatform
    {
    }

    public enum TextAnchor
    {
    }
}
