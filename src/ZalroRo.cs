/*
 * Bootstraps mod loading: the static Start builds one persistent object carrying
 * ModLoaderComponent, whose Unity Start loads every DLL in the Mods folder and runs each one's
 * Mod.Main entry.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.IO;

namespace ZalroRo
{
    public class ModLoaderMain : MonoBehaviour
    {
        public static void Start() {
            // The flag makes repeat calls do nothing, so only one loader object is created.
            if (_started)
                return;

            UnityEngine.Debug.Log("Bririvan's Modloader Started");
            GameObject obj = new GameObject("Bririvan's ModLoader");
            obj.AddComponent<ModLoaderComponent>();
            // Keeps the loader alive across scene loads.
            DontDestroyOnLoad(obj);

            _started = true;
        }

        private static bool _started = false;
    }

    public class ModLoaderComponent : MonoBehaviour
    {
        public void Start()
        {
            string path = Application.dataPath + "/Managed/Mods/";
            // Creates the folder if it is absent, so GetFiles returns an empty list instead of
            // failing.
            Directory.CreateDirectory(path);

            string[] files = Directory.GetFiles(path, "*.dll");
            foreach (string file in files)
            {
                Assembly assembly = Assembly.LoadFrom(file);
                // Each mod must define a class Mod.Main with a public parameterless
                // constructor and a Start method.
                Type type = assembly.GetType("Mod.Main");
                // DLLs without this class are loaded but not run.
                if (type == null)
                    continue;

                ConstructorInfo ctor = type.GetConstructor(new Type[] { });
                object modObject = ctor.Invoke(new object[] { });

                MethodInfo theMethod = type.GetMethod("Start");
                theMethod.Invoke(modObject, null);
            }
        }
    }
}
