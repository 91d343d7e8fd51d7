// Stands in for the Unity engine's player loop: the few calls that the host drives the game with.
// They are not Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Builds the objects of a scene, by build index.
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        public static string OpenedUrl;
        public static bool QuitCalled;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> pending = new List<Pending>();
        internal static long time; // in milliseconds, so that due times add up exactly
        internal static int scene = -1, next = -1;

        // An Invoke of a method by name, or a coroutine waiting to go on.
        internal class Pending
        {
            public long due;
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;

            public void Run()
            {
                if (routine == null) Call(owner, method);
                else if (routine.MoveNext())
                {
                    due = time + (routine.Current is WaitForSeconds wait ? Milliseconds(wait.seconds) : 0);
                    pending.Add(this);
                }
            }
        }

        // One frame: Update on every active script, then the Invokes and coroutines that are due,
        // then the scene load asked for, if any.
        public static void Frame()
        {
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>()) Call(script, "Update");
            foreach (Pending p in pending.Where(p => p.due <= time).OrderBy(p => p.due).ToList())
            {
                if (pending.Remove(p)) p.Run();
            }
            if (next >= 0) Load();
        }

        // Advances the clock in frames of at most 0.1 s that end on every due Invoke and coroutine.
        public static void Wait(float seconds)
        {
            long end = time + Milliseconds(seconds);
            while (time < end)
            {
                time = pending.Select(p => p.due).Where(due => due > time).Append(time + 100).Append(end).Min();
                Frame();
            }
        }

        // Presses (down) or releases the left mouse button at x, in a frame of its own.
        public static void Mouse(bool down, float x)
        {
            Input.mousePosition = new Vector2(x, 0);
            Input.down = down;
            Input.up = !down;
            Frame();
            Input.down = Input.up = false;
        }

        // The old scene's objects, Invokes and coroutines are dropped; then Awake for all, Start for all.
        static void Load()
        {
            scene = next;
            next = -1;
            objects.Clear();
            pending.Clear();
            if (Scenes.TryGetValue(scene, out Action build)) build();
            MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts) Call(script, "Awake");
            foreach (MonoBehaviour script in scripts) Call(script, "Start");
        }

        internal static long Milliseconds(float seconds) { return (long)Math.Round(seconds * 1000.0); }

        static void Call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
