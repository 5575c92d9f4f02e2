// Stand-in for Unity's player loop (no such class in Unity): the scenes by name, the frames, Start/Update,
// coroutines and the key pressed. The host program fills Scenes and plays the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // the builder of each scene, by name
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        // set by Application.Quit
        public static bool Ended;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static KeyCode key;
        internal static bool inFrame;
        internal static string loading;
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        private static List<Routine> routines = new List<Routine>();

        private class Routine
        {
            public IEnumerator steps;
            public float wait;
            public bool done;
        }

        // the objects of the loaded scene
        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        // the key is down for the next frame only
        public static void Press(KeyCode pressed)
        {
            key = pressed;
        }

        // plays the frames of that many seconds, at least one
        public static void Run(float seconds, float frame = 1 / 30f)
        {
            for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / frame)); i++)
            {
                inFrame = true;
                Time.deltaTime = frame * Time.timeScale;
                // Scripts on inactive objects still get Start and Update here, unlike Unity, which
                // skips them; Awake is never called.
                List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
                foreach (MonoBehaviour script in scripts)
                    if (started.Add(script))
                        Call(script, "Start");
                foreach (MonoBehaviour script in scripts)
                    Call(script, "Update");
                foreach (Routine routine in routines.ToArray())
                {
                    routine.wait -= Time.deltaTime;
                    if (routine.wait <= 0)
                        Step(routine);
                }
                routines.RemoveAll(r => r.done);
                key = KeyCode.None;
                inFrame = false;
                if (loading != null)
                    Load(loading);
            }
        }

        // the old scene's objects are destroyed and its coroutines stop; the named builder makes the new one
        internal static void Load(string name)
        {
            foreach (GameObject gameObject in objects)
                gameObject.destroyed = true;
            objects.Clear();
            routines.Clear();
            started.Clear();
            loading = null;
            Application.loadedLevelName = name;
            Scenes[name]();
        }

        /// <summary>
        /// Unlike Unity, a coroutine outlives its script's object until it ends or a scene loads.
        /// </summary>
        internal static void StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        private static void Step(Routine routine)
        {
            try
            {
                routine.done = !routine.steps.MoveNext();
                WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
                routine.wait = wait == null ? 0 : wait.seconds;
            }
            catch (Exception e)
            {
                routine.done = true;
                Console.Error.WriteLine(e);
            }
        }

        private static void Call(MonoBehaviour script, string methodName)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
                Call(method, script);
        }

        // an exception thrown by a script is logged and play goes on
        public static void Call(MethodInfo method, object target, params object[] arguments)
        {
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
