// Stand-in for the Unity engine.
using System;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class MonoBehaviour : Object { }

    public class GameObject : Object
    {
        public GameObject(string name) { }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            typeof(T).GetMethod("Start").Invoke(component, null);
            return component;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Gives the working directory here; Unity gives the game's data folder.
        /// </summary>
        public static string dataPath { get { return Environment.CurrentDirectory; } }
    }
}
