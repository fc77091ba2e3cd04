// Stand-in for the game engine (UnityEngine): plain objects, components and assets, with only the
// members the mod and the helper-library replacements call. Not the engine's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        private bool m_destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.m_destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// A copy; a GameObject copy is named after its original with "(Clone)" added, and its
        /// children keep their names.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var copy = (T)original.CopyObject();
            if (copy is GameObject) copy.name = original.name + "(Clone)";
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent = null)
        {
            var copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (parent) copy.transform.SetParent(parent);
            return copy;
        }

        protected virtual Object CopyObject() => (Object)MemberwiseClone();

        /// <summary>
        /// Marks the object and its components destroyed at once, whereas Unity defers Destroy
        /// until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.m_destroyed = true;
            if (obj is GameObject go)
            {
                foreach (var c in go.m_components) c.m_destroyed = true;
                foreach (var child in go.transform.m_children.ToList()) Destroy(child.gameObject);
                go.transform.SetParent(null);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_components = new();
        public bool activeSelf { get; private set; } = true;
        private readonly HashSet<Component> m_awake = new();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)m_components[0];
        public GameObject gameObject => this;

        /// <summary>Components added while inactive wake up when the object is activated.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) WakeComponents();
        }

        /// <summary>
        /// Start runs right after Awake and OnEnable here, while Unity calls Start later, before
        /// the component's first Update. OnEnable also runs only once per component, since
        /// deactivating sends nothing (no OnDisable) and reactivating skips components already in
        /// m_awake; Unity calls OnDisable and OnEnable on every change.
        /// </summary>
        private void WakeComponents()
        {
            foreach (var component in m_components.ToList())
                if (m_awake.Add(component))
                    foreach (var message in new[] { "Awake", "OnEnable", "Start" })
                        component.SendMessage(message);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Creates the component and, on an active object, runs its Awake, OnEnable and Start where declared.</summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.m_gameObject = this;
            m_components.Add(component);
            if (activeSelf) WakeComponents();
            return component;
        }

        public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>(m_components.OfType<T>());
            foreach (var child in transform.m_children)
                if (includeInactive || child.gameObject.activeSelf)
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            return found.ToArray();
        }

        /// <summary>A copy with copies of every component and child; an active copy wakes up as a new object does.</summary>
        protected override Object CopyObject()
        {
            var copy = new GameObject(name) { activeSelf = false };
            copy.m_components.Clear();
            foreach (var component in m_components)
            {
                var c = component.Copy();
                c.m_gameObject = copy;
                copy.m_components.Add(c);
            }
            foreach (var child in transform.m_children)
                ((GameObject)child.gameObject.CopyObject()).transform.SetParent(copy.transform);
            copy.SetActive(activeSelf);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;
        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject.transform;
        public override string name { get => m_gameObject.name; set => m_gameObject.name = value; }
        public T GetComponent<T>() => m_gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => m_gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
        internal virtual Component Copy() => (Component)MemberwiseClone();

        internal void SendMessage(string message)
        {
            for (var t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                var method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                method.Invoke(this, null);
                return;
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class ScriptableObject : Object
    {
        /// <summary>Creates the object and runs its OnEnable where declared.</summary>
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var instance = (T)Activator.CreateInstance(typeof(T), true);
            instance.name = "";
            // Only OnEnable is invoked here, while Unity's CreateInstance also calls Awake before
            // it.
            typeof(T).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(instance, null);
            return instance;
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal List<Transform> m_children = new();
        /// <summary>
        /// Position is a plain field, so moving a parent doesn't move its children, unlike Unity,
        /// where a child's world position follows its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// Rotate only adds to this field and ignores its Space argument; rotation is left
        /// unchanged, whereas Unity's Rotate turns the transform and updates rotation.
        /// </summary>
        public Vector3 localEulerAngles;
        public Transform GetChild(int index) => m_children[index];

        internal override Component Copy()
        {
            var copy = (Transform)base.Copy();
            copy.m_parent = null;
            copy.m_children = new List<Transform>();
            return copy;
        }

        public void SetParent(Transform newParent)
        {
            m_parent?.m_children.Remove(this);
            m_parent = newParent;
            newParent?.m_children.Add(this);
        }

        /// <summary>Turns the object about its own axes by the given angles in degrees.</summary>
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => localEulerAngles += eulers;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new(0, 0, 0);
        public static Vector3 right => new(1, 0, 0);
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        /// <summary>
        /// Trailing zeros are dropped, so right prints "(1, 0, 0)", while Unity prints a fixed
        /// number of decimals.
        /// </summary>
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new() { w = 1 };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) => Math.Min(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes the size from a PNG header (width and height, big-endian, at bytes 16 and 20).</summary>
        public bool LoadImage(byte[] data)
        {
            // Only PNG data is accepted, and only the size is read. Unity's LoadImage also takes
            // JPG and decodes the pixels.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>
        /// The pivot is ignored and not stored.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new() { texture = texture, rect = rect };
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> Loaded = new();
        /// <summary>
        /// Any name yields a shader, made and cached on first request, whereas Unity's Shader.Find
        /// returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => Loaded.TryGetValue(name, out var s) ? s : Loaded[name] = new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader;
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = { new() { name = "Default-Material", shader = Shader.Find("Standard") } };
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer { }

    public class AudioSource : Behaviour
    {
        public Audio.AudioMixerGroup outputAudioMixerGroup;
    }

    public class AnimationClip : Object { }

    public class RuntimeAnimatorController : Object
    {
        public virtual AnimationClip[] animationClips { get; set; } = Array.Empty<AnimationClip>();
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        private readonly Dictionary<string, AnimationClip> m_overrides = new();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimatorOverrideController(RuntimeAnimatorController controller) => runtimeAnimatorController = controller;

        /// <summary>The clip that plays in place of the controller's clip of that name.</summary>
        public AnimationClip this[string name]
        {
            get => m_overrides.TryGetValue(name, out var clip) ? clip : runtimeAnimatorController?.animationClips.FirstOrDefault(c => c.name == name);
            set => m_overrides[name] = value;
        }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
    }

    /// <summary>
    /// The asset bundle is a blank placeholder: a text resource with one line per asset,
    /// "Name: Type, Type", naming the components (or the asset type) each asset is built with.
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, string[]> m_lines = new();
        private readonly Dictionary<string, Object> m_loaded = new();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using var reader = new StreamReader(stream, Encoding.UTF8);
            while (reader.ReadLine() is { } line)
            {
                var parts = line.Split(':', 2);
                if (parts.Length == 2)
                    bundle.m_lines[parts[0].Trim()] = parts[1].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            if (!m_loaded.TryGetValue(name, out var asset))
            {
                if (!m_lines.TryGetValue(name, out var typeNames)) return null;
                var types = typeNames.Select(n => typeof(Object).Assembly.GetTypes().First(t => t.Name == n)).ToArray();
                if (types.Length > 0 && !typeof(Component).IsAssignableFrom(types[0]))
                    asset = (Object)Activator.CreateInstance(types[0]);
                else
                {
                    var go = new GameObject(name);
                    foreach (var type in types) go.AddComponent(type);
                    asset = go;
                }
                asset.name = name;
                m_loaded[name] = asset;
            }
            return asset as T;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
}
