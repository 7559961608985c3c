// Stand-in for the Unity engine (namespace UnityEngine), which can't run here: only the members that the
// project's scripts call, doing the engine's part that they rely on. It is not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component { }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        private readonly List<Component> mComponents = new List<Component>();

        // Every object gets a RectTransform, as the UI objects that these scripts sit on have.
        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<RectTransform>();
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }

        public T GetComponent<T>()
        {
            foreach (var component in mComponents)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            mComponents.Add(component);
            if (activeSelf)
                Send(component, "OnEnable");
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            foreach (var component in mComponents.ToArray())
                Send(component, value ? "OnEnable" : "OnDisable");
        }

        // The engine calls these messages by name, private or not, on the components that declare them.
        private static void Send(Component component, string message)
        {
            var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, null);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public string text { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        // A TextAsset is read from Resources/PATH.txt beside the program. Art is missing, so a Sprite is a
        // blank placeholder named after its path.
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(Sprite))
                return new Sprite { name = path } as T;
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } as T : null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
