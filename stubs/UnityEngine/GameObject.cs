// Stand-in for the Unity engine's object model (GameObject, Component, Behaviour, MonoBehaviour).
// Unity can't run here; these do the plain thing Unity does, driven by Host's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            // Turning an object off sends no OnDisable to its scripts in this stub, unlike Unity,
            // which calls it.
            active = value;
            if (value)
                Host.Activate(this);
            else
                Host.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            MonoBehaviour script = component as MonoBehaviour;
            if (script != null)
            {
                Host.behaviours.Add(script);
                Host.Wake(script);
            }
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public static GameObject Find(string name)
        {
            // Only an exact name matches in this stub, unlike Unity's Find, which also accepts a
            // path split by '/'.
            return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array in this stub, unlike Unity, which throws.
            return Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public string name { get { return gameObject.name; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                // Turning a script off sends no OnDisable in this stub, unlike Unity.
                bool wasEnabled = isEnabled;
                isEnabled = value;
                MonoBehaviour script = this as MonoBehaviour;
                if (value && !wasEnabled && script != null && script.awoken && gameObject.activeInHierarchy)
                    script.Send("OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal bool live { get { return awoken && enabled && gameObject.activeInHierarchy; } }

        /// <summary>Calls this script's method of that name, private ones too, if it has one.</summary>
        internal object Send(string method, params object[] args)
        {
            string key = GetType().FullName + "." + method;
            MethodInfo info;
            if (!methods.TryGetValue(key, out info))
            {
                info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = info;
            }
            if (info == null)
                return null;
            return info.Invoke(this, info.GetParameters().Length == 0 ? null : args);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.PendingInvoke { owner = this, method = methodName, due = Host.clock + time });
        }

        public void CancelInvoke(string methodName)
        {
            Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            if (!gameObject.activeInHierarchy)
            {
                Console.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine { owner = this, name = methodName, routine = (IEnumerator)Send(methodName) };
            Host.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(string methodName)
        {
            Host.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
        }
    }

    /// <summary>A running coroutine: it steps when its wait is over, on scaled time.</summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal double due;
        internal int frame;

        internal bool ready
        {
            // In this stub any yield other than WaitForSeconds waits one frame, even a yielded
            // Coroutine, unlike Unity, which waits for that coroutine to finish.
            get { return routine.Current is WaitForSeconds ? Host.clock >= due : Host.frame > frame; }
        }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                Host.coroutines.Remove(this);
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            due = Host.clock + (wait != null ? wait.seconds : 0);
            frame = Host.frame;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
