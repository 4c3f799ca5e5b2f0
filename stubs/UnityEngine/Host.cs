// Stand-in for the part of the Unity engine that drives the scripts and that Unity does not expose:
// its frame loop, held keys, build settings and what the scripts asked of the application. A host
// (the example, a test) plays a scene through these calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public IEnumerator steps;
            public double resumeAt;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        static readonly List<Routine> routines = new List<Routine>();
        static double scaledTime;

        //build settings: scene names in build index order, and the scene that is running
        public static string[] BuildOrder = new string[0];
        public static string RunningScene;

        //what the scripts asked for
        public static string SceneAsked;
        public static string OpenedURL;
        public static bool QuitAsked;

        /// <summary>
        /// One frame of the given seconds: Start for behaviours whose object is active for the first
        /// time, then Update and LateUpdate on active objects, then coroutines.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.frameSeconds = seconds;
            scaledTime += Time.deltaTime;
            var behaviours = objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var method in new[] { "Update", "LateUpdate" })
            {
                foreach (var behaviour in behaviours)
                {
                    if (behaviour.started && behaviour.gameObject.activeSelf) Call(behaviour, method);
                }
            }
            foreach (var routine in routines.ToList())
            {
                if (scaledTime >= routine.resumeAt) Step(routine);
            }
        }

        public static void HoldKey(KeyCode key, bool held)
        {
            if (held) heldKeys.Add(key);
            else heldKeys.Remove(key);
        }

        /// <summary>Drops every object, coroutine and held key, and what was asked: a new scene.</summary>
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            heldKeys.Clear();
            SceneAsked = OpenedURL = null;
            QuitAsked = false;
        }

        internal static void Call(MonoBehaviour behaviour, string method, params object[] args) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);

        internal static void Start(IEnumerator steps)
        {
            var routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext()) routines.Remove(routine);
            else routine.resumeAt = scaledTime + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
        }
    }
}
