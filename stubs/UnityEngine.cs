// A stand-in for the Unity engine, not the engine: only what the game's scripts and the example
// call. Invoke runs the method at once rather than after its delay.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HideInInspectorAttribute : Attribute
    {
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // Runs a script's message by name, private ones included, as the engine does for Invoke and
        // for OnEnable or OnDisable when a component is enabled or disabled.
        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => Send(methodName);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent) => parent.children.Add(this);

        public Transform Find(string name) => children.FirstOrDefault(child => child.gameObject.name == name);
    }

    public class GameObject
    {
        public string name;

        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
            {
                component.Send("OnEnable");
            }
            return component;
        }

        public void SetActive(bool value)
        {
            bool changing = value != activeSelf;
            activeSelf = value;
            if (changing)
            {
                components.ForEach(component => component.Send(value ? "OnEnable" : "OnDisable"));
            }
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
