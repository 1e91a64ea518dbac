// Stand-in for the Unity engine's API: only the members that the game's scripts, the example and the
// tests call. Nothing is rendered or simulated. The engine's own part (building a scene's objects,
// setting their fields, sending Awake, Start, Update and the other messages, moving Time on) is
// played by whoever drives the scripts, as example/ does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        // As in the engine, a destroyed object compares equal to null and tests false.
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a ? a : null, b ? b : null);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Destroys at once, not at the end of the frame. A GameObject takes its components with it.
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
            }
        }

        // Loading a level unloads nothing here, so every object already outlives it.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal readonly Transform transform;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // Unlike the engine, this does not send Awake: the scene's fields are set first, then the
        // driver sends it.
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(System.Type componentType)
        {
            Component component = (Component)System.Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        // Calls the method of that name, private or public, on each live script of this object,
        // with the value when the method takes one argument.
        public void SendMessage(string methodName, object value)
        {
            if (!this)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null && component)
                {
                    method.Invoke(component, method.GetParameters().Length == 1 ? new[] { value } : null);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles.x += xAngle;
            eulerAngles.y += yAngle;
            eulerAngles.z += zAngle;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError;
    }

    public class Canvas : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    // Set by the driver as frames pass; time is scaled time, as in the engine.
    public static class Time
    {
        public static float time;
        public static float smoothDeltaTime;
        public static float timeScale = 1;
    }

    // Kept in memory for the life of the process, which stands for one install.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static string loadedLevelName = "";

        // Only the level's name changes; the driver builds the new scene's objects.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }

        // There is no store app here, so the address is printed.
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
