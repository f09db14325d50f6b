// Stand-in for the Unity player: the scene list, the life cycle and the frame loop, plus
// Application and SceneManager. Host is the side that the example drives: register scenes in build
// order, load one, run a frame, press or release a key.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>One frame of unscaled time, in seconds.</summary>
        public const float FrameTime = 0.02f;

        internal class PendingInvoke
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double due;
        }

        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        /// <summary>Scaled time since the run began; Invoke and WaitForSeconds count it.</summary>
        internal static double clock;
        internal static int frame;
        internal static int loadedLevel = -1;
        static int pendingLevel = -1;
        static bool building;

        public static string sceneName { get { return loadedLevel < 0 ? "" : scenes[loadedLevel].Key; } }

        /// <summary>The current scene's objects that are active in the hierarchy, in the order they were built.</summary>
        public static IEnumerable<GameObject> ActiveObjects { get { return objects.Where(o => o.activeInHierarchy).ToList(); } }

        public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

        /// <summary>Adds a scene at the next build index; build creates its objects.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>A fresh run of the program: empty PlayerPrefs, clock at zero, normal time and volume.</summary>
        public static void NewRun()
        {
            PlayerPrefs.values.Clear();
            clock = 0;
            frame = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Input.Clear();
        }

        /// <summary>Loads a scene at once: its objects are built, then Awake and OnEnable run in the order added.</summary>
        public static void LoadScene(string name)
        {
            Load(IndexOf(name));
        }

        internal static int IndexOf(string name)
        {
            int index = scenes.FindIndex(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            return index;
        }

        internal static void RequestLoad(int index)
        {
            if (index >= 0 && index < scenes.Count)
                pendingLevel = index;
        }

        static void Load(int index)
        {
            if (index < 0)
                return;
            pendingLevel = -1;
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            coroutines.Clear();
            Physics.Clear();
            loadedLevel = index;
            building = true;
            scenes[index].Value();
            building = false;
            Activate(null);
        }

        /// <summary>
        /// Runs Awake (once) and OnEnable for the scripts under root that are now active; with no root,
        /// for every script of a newly built scene.
        /// </summary>
        internal static void Activate(GameObject root)
        {
            foreach (MonoBehaviour script in behaviours.ToList())
            {
                if (root == null ? !script.awoken : script.transform.IsUnder(root.transform))
                    Wake(script);
            }
        }

        /// <summary>Awake the first time an active script is met, then OnEnable while it is enabled; nothing while a scene is built.</summary>
        internal static void Wake(MonoBehaviour script)
        {
            if (building || !script.gameObject.activeInHierarchy)
                return;
            if (!script.awoken)
            {
                script.awoken = true;
                script.Send("Awake");
            }
            if (script.enabled && script.gameObject.activeInHierarchy)
                script.Send("OnEnable");
        }

        public static void PressKey(KeyCode key)
        {
            Input.pressed.Add(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            Input.released.Add(key);
        }

        /// <summary>
        /// One frame: Start where due, Update, due Invokes and coroutines, LateUpdate, collisions, then a
        /// pending scene switch.
        /// </summary>
        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            Input.NextFrame();
            foreach (MonoBehaviour script in behaviours.ToList())
            {
                if (script.live && !script.started)
                {
                    script.started = true;
                    script.Send("Start");
                }
            }
            Send("Update");
            RunInvokes();
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutines.Contains(coroutine) && coroutine.ready)
                    coroutine.Step();
            }
            Send("LateUpdate");
            Physics.Step();
            if (pendingLevel >= 0)
                Load(pendingLevel);
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour script in behaviours.ToList())
            {
                if (script.live && script.started)
                    script.Send(message);
            }
        }

        static void RunInvokes()
        {
            while (true)
            {
                PendingInvoke next = invokes.Where(i => i.due <= clock).OrderBy(i => i.due).FirstOrDefault();
                if (next == null)
                    return;
                invokes.Remove(next);
                next.owner.Send(next.method);
            }
        }
    }

    public class AsyncOperation
    {
        /// <summary>A loaded scene waits at 0.9 until it is switched in at the end of the frame.</summary>
        public float progress = 0.9f;
    }

    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static int loadedLevel { get { return Host.loadedLevel; } }

        public static void LoadLevel(string name)
        {
            Host.RequestLoad(Host.IndexOf(name));
        }

        public static void LoadLevel(int index)
        {
            Host.RequestLoad(index);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            int index = Host.IndexOf(name);
            if (index < 0)
                return null;
            Host.RequestLoad(index);
            return new AsyncOperation();
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Application.LoadLevel(sceneName);
        }
    }
}
