// Stand-in for the Unity engine's player loop: the live objects, the clock, the messages that
// components get (Awake, OnEnable, Start, OnDisable), coroutines, and the scenes and prefabs that
// the start registers. The start and the tests drive it; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const long frameMilliseconds = 20;

        public static long timeMilliseconds { get; private set; }
        public static string activeScene { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        private static readonly List<Routine> routines = new List<Routine>();

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public long resumeAt;
        }

        //------------------------------------------
        // CALLED BY THE START
        //------------------------------------------

        public static void RegisterScene(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        public static void RegisterPrefab(string path, Func<GameObject> build)
        {
            prefabs[path] = build;
        }

        /// <summary>
        /// Destroys every object, kept ones too, and forgets the scenes, prefabs and clock.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Destroy(obj);
            }
            starting.Clear();
            routines.Clear();
            scenes.Clear();
            prefabs.Clear();
            timeMilliseconds = 0;
            activeScene = null;
            // Unity reports reachability and platform from the device. Here each reset fixes them
            // to a local network and a Linux player, and both can be assigned.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Application.platform = RuntimePlatform.LinuxPlayer;
        }

        public static void Advance(float seconds)
        {
            long end = timeMilliseconds + (long)Math.Round(seconds * 1000);
            while (timeMilliseconds < end)
            {
                Frame();
            }
        }

        /// <summary>
        /// One frame: Start for the components added since the last one, then every coroutine
        /// whose wait is over.
        /// </summary>
        public static void Frame()
        {
            timeMilliseconds += frameMilliseconds;

            MonoBehaviour[] toStart = starting.ToArray();
            starting.Clear();
            foreach (MonoBehaviour behaviour in toStart)
            {
                if (!behaviour.destroyed)
                {
                    Send(behaviour, "Start");
                }
            }

            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.owner.destroyed && routine.resumeAt <= timeMilliseconds)
                {
                    Step(routine);
                }
            }
        }

        public static Component FindComponent(string typeName)
        {
            foreach (GameObject obj in objects)
            {
                foreach (Component component in obj.components)
                {
                    if (component.GetType().Name == typeName)
                    {
                        return component;
                    }
                }
            }
            return null;
        }

        //------------------------------------------
        // CALLED BY THE ENGINE'S CLASSES
        //------------------------------------------

        internal static void Added(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if ((object)behaviour == null)
            {
                return;
            }

            Send(behaviour, "Awake");
            if (!behaviour.destroyed)
            {
                Send(behaviour, "OnEnable");
                starting.Add(behaviour);
            }
        }

        /// <summary>
        /// The object is marked destroyed at once, so it compares equal to null within the same
        /// call, unlike Unity, which delays destruction until after the current Update loop. No
        /// OnDestroy message is sent. A component destroyed on its own gets no OnDisable and stays
        /// in its object's component list.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            obj.destroyed = true;

            GameObject gameObject = obj as GameObject;
            if ((object)gameObject == null)
            {
                return;
            }

            objects.Remove(gameObject);
            foreach (GameObject child in objects.ToArray())
            {
                if ((object)child.transform.parent == gameObject.transform)
                {
                    Destroy(child);
                }
            }
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
                if (component is MonoBehaviour)
                {
                    Send((MonoBehaviour)component, "OnDisable");
                }
            }
            routines.RemoveAll(routine => routine.owner.destroyed);
        }

        /// <summary>
        /// The old scene is destroyed and the new one built within this call, unlike Unity's
        /// SceneManager.LoadScene, which completes in the next frame.
        /// </summary>
        internal static void LoadScene(string sceneName)
        {
            Action build;
            if (!scenes.TryGetValue(sceneName, out build))
            {
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded: it is not registered");
                return;
            }

            foreach (GameObject obj in objects.ToArray())
            {
                if (!obj.keptOnLoad && (object)obj.transform.parent == null)
                {
                    Destroy(obj);
                }
            }
            activeScene = sceneName;
            Debug.Log("Scene: " + sceneName);
            build();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine();
            routine.owner = owner;
            routine.body = body;
            routines.Add(routine);
            Step(routine);
        }

        //------------------------------------------
        // PRIVATE FUNCTIONS
        //------------------------------------------

        /// <summary>
        /// Runs a coroutine to its next yield; WaitForSeconds resumes it after that time, anything
        /// else at the next frame. An exception is logged and ends the coroutine, as in the engine.
        /// </summary>
        private static void Step(Routine routine)
        {
            bool running;
            try
            {
                running = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                running = false;
            }

            if (!running)
            {
                routines.Remove(routine);
                return;
            }

            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = timeMilliseconds + (wait != null ? wait.milliseconds : frameMilliseconds);
        }

        /// <summary>
        /// Calls a message method such as Awake when the component has one; an exception is
        /// logged, as in the engine.
        /// </summary>
        private static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return;
            }

            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
