// Stand-in for the Unity engine, not Unity itself: the scene, its objects and components, with only
// the members src/ calls, plus EngineHost, the engine's own part that the host in example/ drives.
// No renderer and no physics engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes a GameObject out of the scene at once; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g) EngineHost.scene.Remove(g);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = ((GameObject)(Object)original).Copy();
            copy.transform.SetPositionAndRotation(position, rotation);
            return (T)(Object)copy;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Instantiate(original, parent.position, ((GameObject)(Object)original).transform.rotation);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return EngineHost.Active().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>A new object is in the scene; EngineHost.Prefab takes it out as an asset.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.scene.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>Calls the method, public or private, on every behaviour of this object that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) continue;
                m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
                received = true;
            }
            if (!received) Debug.LogWarning("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject FindGameObjectWithTag(string tag) => EngineHost.Active().FirstOrDefault(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.Active().Where(g => g.tag == tag).ToArray();

        internal IEnumerable<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>();

        /// <summary>A copy in the scene: tag kept, each component copied with its field values.</summary>
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.components.Clear();
            foreach (Component c in components)
            {
                Component k = c.CopyTo(copy);
                copy.components.Add(k);
                if (k is Transform t) copy.transform = t;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>This stand-in keeps no hierarchy: the object itself is the only one searched.</summary>
        public T GetComponentInParent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            Component k = (Component)MemberwiseClone();
            k.gameObject = owner;
            return k;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;
    }

    /// <summary>The engine's part for the host: the scene, its frames and the input of each frame.</summary>
    public static class EngineHost
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public static bool QuitRequested { get; internal set; }

        internal static IEnumerable<GameObject> Active() => scene.Where(g => g.activeSelf);

        /// <summary>The active objects of the scene, for the host's lookups.</summary>
        public static GameObject[] Objects => Active().ToArray();

        public static void NewScene()
        {
            scene.Clear();
            started.Clear();
            QuitRequested = false;
        }

        /// <summary>Keeps an object out of the scene, as an asset that only Instantiate copies in.</summary>
        public static GameObject Prefab(GameObject g)
        {
            scene.Remove(g);
            return g;
        }

        public static void PressKey(KeyCode key) => Input.keysDown.Add(key);

        public static void Touch(Vector2 position, TouchPhase phase) => Input.touchList.Add(new Touch { position = position, phase = phase });

        /// <summary>One frame: Awake, then Start, for each behaviour new to the scene, then Update on every enabled one.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> all = Active().SelectMany(g => g.Behaviours()).ToList();
            List<MonoBehaviour> fresh = all.Where(started.Add).ToList();
            foreach (MonoBehaviour b in fresh) Call(b, "Awake");
            foreach (MonoBehaviour b in fresh) Call(b, "Start");
            foreach (MonoBehaviour b in all)
            {
                if (b.enabled && b.gameObject.activeSelf && scene.Contains(b.gameObject)) Call(b, "Update");
            }
            Input.keysDown.Clear();
            Input.touchList.Clear();
        }

        static void Call(MonoBehaviour b, string method)
        {
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
