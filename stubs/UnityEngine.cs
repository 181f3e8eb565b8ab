// Stand-in for Unity's engine: only the members that the mod, its bundle placeholder and the example
// host call. Every object stays loaded in one list until it is destroyed, as Unity keeps them, so
// that a lookup by name can find what the game has loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> Loaded = new List<Object>();

        public Object()
        {
            Loaded.Add(this);
        }

        public string name { get; set; } = "";

        public static void DestroyImmediate(Object obj)
        {
            Loaded.Remove(obj);
        }
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.Loaded.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// As in Unity, the new component's Awake runs before this returns.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>
    /// Reads the mod's bundle placeholder, a text file: one prefab a line, its name and then the
    /// names of the game components it carries. Lines starting with # are comments.
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new AssetBundle();
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0 || words[0].StartsWith("#"))
                    {
                        continue;
                    }

                    GameObject prefab = new GameObject(words[0]);
                    foreach (string component in words.Skip(1))
                    {
                        prefab.AddComponent(typeof(AssetBundle).Assembly.GetType(component, true));
                    }
                    bundle.assets[prefab.name] = prefab;
                }
            }
            return bundle;
        }

        /// <summary>
        /// Null for a name the bundle lacks, as in Unity.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            return assets.TryGetValue(name, out GameObject asset) ? asset as T : null;
        }
    }
}
