// Stand-in for the part of Unity that runs a game: it builds the scenes that the host registered,
// runs frames (Awake, OnEnable, Start, Update, coroutines, deferred destruction, scene changes)
// and delivers taps, keys and button clicks. The example host and the tests drive the engine here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(Object target, float due)> destroyQueue = new List<(Object, float)>();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static bool loading;
        private static string nextScene;
        private static Button click;

        /// <summary>
        /// Every Debug.Log line, in order.
        /// </summary>
        public static readonly List<string> Log = new List<string>();

        public static string SceneName { get; private set; }

        public static bool QuitRequested { get; set; }

        public static List<GameObject> Objects
        {
            get { return scene.ToList(); }
        }

        public static void RegisterScene(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>
        /// Takes the object and its children out of the scene: it becomes an asset that only
        /// Instantiate brings to life.
        /// </summary>
        public static GameObject Prefab(GameObject prefab)
        {
            scene.Remove(prefab);
            prefab.asset = true;
            foreach (Transform child in prefab.transform.children)
            {
                Prefab(child.gameObject);
            }
            return prefab;
        }

        public static void LoadScene(string name)
        {
            foreach (GameObject gameObject in scene.ToList())
            {
                Kill(gameObject);
            }
            destroyQueue.Clear();
            coroutines.Clear();
            SceneName = name;
            loading = true;
            builders[name]();
            loading = false;
            foreach (GameObject gameObject in scene.Where(g => g.transform.parent == null).ToList())
            {
                Refresh(gameObject);
            }
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            List<Behaviour> behaviours = scene.SelectMany(g => g.components).OfType<Behaviour>().ToList();
            foreach (Behaviour behaviour in behaviours.Where(b => !b.started))
            {
                if (Running(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            click?.onClick.Invoke();
            click = null;
            // Only Start and Update are sent here each frame; Unity also sends FixedUpdate and
            // LateUpdate, which no behaviour receives in this stub.
            foreach (Behaviour behaviour in behaviours.Where(b => b.started))
            {
                if (Running(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var coroutine in coroutines.ToList())
            {
                // A coroutine here waits while its owner is disabled or its object is inactive,
                // and goes on once the owner runs again. Unity keeps it running through a disabled
                // behaviour and stops it for good when the object is deactivated.
                if (coroutine.owner.destroyed || coroutine.due <= Time.time && Running(coroutine.owner))
                {
                    coroutines.Remove(coroutine);
                    if (!coroutine.owner.destroyed)
                    {
                        Resume(coroutine.owner, coroutine.routine);
                    }
                }
            }
            foreach (var entry in destroyQueue.Where(d => d.due <= Time.time).ToList())
            {
                destroyQueue.Remove(entry);
                Kill(entry.target);
            }
            Input.tapped = false;
            Input.key = null;
            if (nextScene != null)
            {
                string name = nextScene;
                nextScene = null;
                LoadScene(name);
            }
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !QuitRequested; i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// A tap at that screen pixel, for one frame.
        /// </summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            Input.tapped = true;
            Frame();
        }

        public static void Key(KeyCode key)
        {
            Input.key = key;
            Frame();
        }

        /// <summary>
        /// A click on the active button of that name, in a frame of its own, after the starts
        /// and before the updates; false when there is none.
        /// </summary>
        public static bool Press(string name)
        {
            click = Objects.Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null);
            bool found = click != null;
            Frame();
            return found;
        }

        internal static void RequestScene(string name)
        {
            nextScene = name;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds delay ? delay.seconds : 0f;
                coroutines.Add((owner, routine, Time.time + wait));
            }
        }

        /// <summary>
        /// Calls Awake once and OnEnable or OnDisable as the behaviours of the object and its
        /// children become active and enabled or stop being so.
        /// </summary>
        internal static void Refresh(GameObject gameObject)
        {
            if (loading || gameObject.asset || gameObject.destroyed)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().ToList())
            {
                if (active && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
                bool on = active && behaviour.enabled;
                if (on != behaviour.enableCalled)
                {
                    behaviour.enableCalled = on;
                    Call(behaviour, on ? "OnEnable" : "OnDisable");
                }
            }
            foreach (Transform child in gameObject.transform.children.ToList())
            {
                Refresh(child.gameObject);
            }
        }

        /// <summary>
        /// Calls a lifecycle or message method by name, public or private, as Unity does.
        /// </summary>
        internal static void Call(Component target, string name)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type declaring = type; method == null && declaring != null; declaring = declaring.BaseType)
                {
                    method = declaring.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, name)] = method;
            }
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static bool Running(Behaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        private static void Kill(Object target)
        {
            if (target.destroyed)
            {
                return;
            }
            if (target is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToList())
                {
                    Kill(child.gameObject);
                }
                // A killed behaviour gets OnDisable here but never OnDestroy; Unity also sends
                // OnDestroy to a destroyed behaviour whose object had been active.
                foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().Where(b => b.enableCalled))
                {
                    behaviour.enableCalled = false;
                    Call(behaviour, "OnDisable");
                }
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                scene.Remove(gameObject);
            }
            else if (target is Component component)
            {
                // A destroyed component is only removed here; Unity first sends an enabled, active
                // behaviour OnDisable and then OnDestroy.
                component.gameObject.components.Remove(component);
            }
            target.destroyed = true;
        }
    }
}
