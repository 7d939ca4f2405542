// Stand-in for the Unity engine's core (UnityEngine): game objects, components, transforms, scaled
// time and the player loop (Awake, Start, Update, coroutines), which the example drives frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.SetActive(false);
                PlayerLoop.behaviours.RemoveAll(b => b.gameObject == go);
            }
        }

        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<RectTransform>();
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            PlayerLoop.Awaken();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.behaviours.Add(behaviour);
                PlayerLoop.Awaken();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform m_parent;

        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent { get => m_parent; set => SetParent(value); }
        public int childCount => children.Count;
        public Quaternion rotation { get => Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); set => eulerAngles = value.eulerAngles; }

        public void SetParent(Transform newParent)
        {
            m_parent?.children.Remove(this);
            m_parent = newParent;
            newParent?.children.Add(this);
            PlayerLoop.Awaken();
        }

        public Transform GetChild(int index) => children[index];
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the named method (private ones too) if the behaviour has one, and gives back what it returns.</summary>
        internal object Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);

        /// <summary>Runs the named method (private ones too) up to its first yield; the player loop steps it on.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            Coroutine routine = new Coroutine(this, methodName, (IEnumerator)Call(methodName));
            PlayerLoop.coroutines.Add(routine);
            routine.Resume();
            return routine;
        }

        /// <summary>Ends every coroutine that this behaviour started under that name.</summary>
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine routine in PlayerLoop.coroutines)
            {
                if (routine.owner == this && routine.methodName == methodName)
                {
                    routine.done = true;
                }
            }
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal bool done;
        readonly IEnumerator routine;
        readonly int startFrame = PlayerLoop.frameCount;
        float secondsLeft;

        internal Coroutine(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            this.owner = owner;
            this.methodName = methodName;
            this.routine = routine;
        }

        internal void Resume()
        {
            if (!routine.MoveNext())
            {
                done = true;
            }
            else if (routine.Current is WaitForSeconds wait)
            {
                secondsLeft = wait.seconds;
            }
        }

        /// <summary>One frame: a wait counts down scaled time, a download is waited for, else the routine goes on.</summary>
        internal void Step()
        {
            if (done || startFrame == PlayerLoop.frameCount)
            {
                return;
            }
            if (routine.Current is WaitForSeconds)
            {
                secondsLeft -= Time.deltaTime;
                if (secondsLeft > 0.0001f)
                {
                    return;
                }
            }
            (routine.Current as WWW)?.Wait();
            Resume();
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

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    /// <summary>
    /// The engine's frame loop, driven by the example: Start once before a behaviour's first Update, then
    /// Update for every behaviour whose object is active in the hierarchy, in the order they were added,
    /// then the coroutines.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        /// <summary>What a service answers on the next frame, as an asynchronous reply arrives later.</summary>
        internal static readonly List<Action> nextFrame = new List<Action>();
        internal static int frameCount;

        static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        internal static void Awaken()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
            }
        }

        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Action[] answers = nextFrame.ToArray();
            nextFrame.Clear();
            Array.ForEach(answers, answer => answer());
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (Live(behaviour))
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Coroutine routine in coroutines.ToArray())
            {
                routine.Step();
            }
            coroutines.RemoveAll(routine => routine.done);
        }

        /// <summary>Forgets the loaded scene and every saved value held in memory, as a fresh start of the program would.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            coroutines.Clear();
            nextFrame.Clear();
            Time.timeScale = 1f;
            PlayerPrefs.saved.Reload();
            Social.Active = new Social.NoPlatform();
            GooglePlayGames.PlayGamesPlatform.Forget();
            Advertisements.Advertisement.Reset();
        }
    }
}
