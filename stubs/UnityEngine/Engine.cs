// Stands in for the Unity engine's own loop, which the scripts never call: the scene's objects,
// scene loads and frames. The host (host/) drives it and builds each scene's objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        // Set while a scene is being built: the objects made go here, not into the scene.
        internal static List<GameObject> building;
        // The host: builds the objects of a scene by its name.
        internal static Action<string> sceneBuilder;
        internal static Action<string> sceneLoaded;
        internal static string sceneName;
        internal static double time;
        internal static int frameCount;
        internal static bool quit;
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>The key goes down in the next frame.</summary>
        internal static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        /// <summary>
        /// One frame: Start for the scripts that have not started, the player's input (a UI event,
        /// as Unity's event system gives it once the scene has started), Update of every active,
        /// enabled script, then the coroutines that are due.
        /// </summary>
        internal static void Frame(float seconds, Action input = null)
        {
            keysDown = pressed;
            pressed = new HashSet<KeyCode>();
            frameCount++;
            time += seconds * Time.timeScale;
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts)
            {
                if (Runs(script) && !script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            if (input != null)
            {
                input();
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (Runs(script))
                {
                    script.Call("Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner == null)
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutine.Due)
                {
                    coroutine.Step();
                }
            }
            keysDown.Clear();
        }

        /// <summary>The scripts of the scene's objects, active or not.</summary>
        internal static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            return scripts;
        }

        static bool Runs(MonoBehaviour script)
        {
            return script != null && script.gameObject.activeSelf && script.enabled;
        }

        /// <summary>Builds a scene's objects apart from the scene, not yet awake.</summary>
        internal static List<GameObject> Build(string name)
        {
            building = new List<GameObject>();
            sceneBuilder(name);
            List<GameObject> built = building;
            building = null;
            return built;
        }

        /// <summary>
        /// Puts built objects in the scene and wakes them. A load that is not additive first
        /// destroys the scene's objects, all but those kept across loads.
        /// </summary>
        internal static void Place(string name, List<GameObject> built, bool additive)
        {
            if (!additive)
            {
                foreach (GameObject gameObject in objects.ToArray())
                {
                    if (!gameObject.kept)
                    {
                        Object.Destroy(gameObject);
                    }
                }
                sceneName = name;
            }
            foreach (GameObject gameObject in built)
            {
                gameObject.inScene = true;
                objects.Add(gameObject);
            }
            foreach (GameObject gameObject in built)
            {
                if (gameObject.activeSelf)
                {
                    gameObject.Wake();
                }
            }
            if (sceneLoaded != null)
            {
                sceneLoaded(name);
            }
        }

        /// <summary>A new game: no objects, no saved PlayerPrefs, time and input from the start.</summary>
        internal static void Reset()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            coroutines.Clear();
            pressed.Clear();
            PlayerPrefs.saved.Clear();
            Time.timeScale = 1;
            time = 0;
            frameCount = 0;
            quit = false;
        }
    }
}
