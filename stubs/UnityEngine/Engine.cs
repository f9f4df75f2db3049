// Stands in for the Unity engine's player loop: the build list of scenes, level loading, the
// frame with its script messages, and a record of what the frame's GUI drew. It is not the
// engine; the start (play/) registers the scenes and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1f / 30f;

        // The name of the object under the pointer, named by the start in place of the engine's
        // raycast; null for none.
        public static string under;
        public static bool quit;
        public static string loadedLevelName { get; private set; }
        public static readonly List<string> drawn = new List<string>();

        internal static readonly List<(string name, Action build)> levels = new List<(string name, Action build)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static int next = -1;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float resumeAt;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static GameObject entered, pressed;

        // The build list: index, name, and the code that creates that scene's objects.
        public static void SetLevels(params (string name, Action build)[] build)
        {
            levels.Clear();
            levels.AddRange(build);
        }

        public static GameObject Find(string name)
        {
            return objects.Find(gameObject => gameObject.name == name);
        }

        public static void Frame()
        {
            do
            {
                if (next >= 0)
                {
                    Load();
                }
                StartScripts();
            } while (next >= 0);

            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            drawn.Clear();

            MouseMessages();
            Send("Update");
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.gameObject.destroyed)
                {
                    routines.Remove(routine);
                }
                else if (routine.resumeAt <= Time.time)
                {
                    Step(routine);
                }
            }
            foreach (GameObject gameObject in objects)
            {
                foreach (Component component in gameObject.components)
                {
                    (component as Animation)?.Advance(Time.deltaTime);
                }
            }
            Send("OnGUI");

            foreach (GameObject gameObject in doomed)
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            doomed.Clear();
            Input.buttonBefore = Input.button;
            Input.key = KeyCode.None;
        }

        // Every object but the DontDestroyOnLoad ones goes, then the scene's code makes its own.
        static void Load()
        {
            int index = next;
            next = -1;
            foreach (GameObject gameObject in objects)
            {
                gameObject.destroyed = !gameObject.kept;
            }
            objects.RemoveAll(gameObject => gameObject.destroyed);
            loadedLevelName = levels[index].name;
            levels[index].build();
        }

        static void StartScripts()
        {
            List<MonoBehaviour> fresh = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components)
                {
                    MonoBehaviour script = component as MonoBehaviour;
                    if (script != null && !script.started)
                    {
                        script.started = true;
                        fresh.Add(script);
                    }
                }
            }
            // Awake waits here for the next frame's start, unlike Unity, which calls it as the
            // object is created.
            fresh.ForEach(script => Call(script, "Awake"));
            // A Start that returns an IEnumerator is called but not run as a coroutine here,
            // unlike Unity, which runs it as one.
            fresh.ForEach(script => Call(script, "Start"));
        }

        static void MouseMessages()
        {
            GameObject hit = under == null ? null : Find(under);
            if (hit != entered)
            {
                if (entered != null && !entered.destroyed)
                {
                    Send(entered, "OnMouseExit");
                }
                if (hit != null)
                {
                    Send(hit, "OnMouseEnter");
                }
                entered = hit;
            }
            if (hit != null)
            {
                Send(hit, "OnMouseOver");
                if (Input.GetMouseButtonDown(0))
                {
                    Send(hit, "OnMouseDown");
                    pressed = hit;
                }
            }
            if (!Input.button && Input.buttonBefore && pressed != null)
            {
                Send(pressed, "OnMouseUp");
                pressed = null;
            }
        }

        static void Send(string message)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Send(gameObject, message);
            }
        }

        static void Send(GameObject gameObject, string message)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                MonoBehaviour script = component as MonoBehaviour;
                if (script != null && script.started)
                {
                    Call(script, message);
                }
            }
        }

        // The script's own method of that name, private or not, as the engine calls it.
        internal static object Call(MonoBehaviour script, string name)
        {
            MethodInfo method;
            if (!methods.TryGetValue((script.GetType(), name), out method))
            {
                methods[(script.GetType(), name)] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            return method == null ? null : method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
        }

        internal static void Draw(string what, Rect position)
        {
            drawn.Add(what + " " + position.x.ToString(CultureInfo.InvariantCulture) + "," + position.y.ToString(CultureInfo.InvariantCulture));
        }
    }
}
