// Stand-in for the Unity engine: its player loop (frames, messages, coroutines, destroys) and the
// small static services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Runs the scene for the host, one frame of 0.02 s of real time at a call.</summary>
    public static class Engine
    {
        internal const float frameTime = 0.02f;
        internal static double realTime, time, fixedTime;
        internal static long frame;
        internal static bool building;
        internal static readonly List<(GameObject obj, double due)> destroys = new List<(GameObject, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public long frame;
            public double due;
        }

        public static void Frame()
        {
            frame++;
            realTime += frameTime;
            time += Time.deltaTime;
            while (Due(fixedTime + frameTime))
            {
                fixedTime += frameTime;
                Send("FixedUpdate");
                Physics2D.DetectTriggers();
            }
            Send("Update");
            foreach (var r in routines.ToArray())
                if (r.frame < frame && Due(r.due)) Step(r);
            foreach (var d in destroys.ToArray())
                if (Due(d.due))
                {
                    destroys.Remove(d);
                    GameObject.all.Remove(d.obj);
                    routines.RemoveAll(r => r.owner.gameObject == d.obj);
                }
            SceneManager.LoadPending();
        }

        static bool Due(double t) => time >= t - 1e-6;

        /// <summary>Runs a coroutine on to its next yield, and says when it is to go on.</summary>
        internal static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.due = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
            if (!routines.Contains(r)) routines.Add(r);
        }

        /// <summary>Awake, once, for every behaviour of an active object that has not had it.</summary>
        internal static void Wake()
        {
            if (building) return;
            foreach (var o in GameObject.all.ToArray())
                if (o.activeSelf)
                    foreach (var b in Behaviours(o))
                        if (!b.awoken)
                        {
                            b.awoken = true;
                            Call(b, "Awake");
                        }
        }

        /// <summary>A message to each enabled behaviour of the active objects, after its Start.</summary>
        static void Send(string message)
        {
            foreach (var o in GameObject.all.ToArray())
                foreach (var b in Behaviours(o))
                    if (o.activeSelf && b.enabled)
                    {
                        if (!b.started)
                        {
                            b.started = true;
                            Call(b, "Start");
                        }
                        Call(b, message);
                    }
        }

        /// <summary>OnTriggerEnter2D to every behaviour of the object, enabled or not, as Unity does.</summary>
        internal static void SendTrigger(GameObject o, Collider2D other)
        {
            foreach (var b in Behaviours(o)) Call(b, "OnTriggerEnter2D", other);
        }

        static List<MonoBehaviour> Behaviours(GameObject o)
        {
            var list = new List<MonoBehaviour>();
            foreach (var c in o.components)
                if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        static void Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>Ends everything of the scene before a load.</summary>
        internal static void Clear()
        {
            GameObject.all.Clear();
            destroys.Clear();
            routines.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime => Engine.frameTime * timeScale;
        public static float realtimeSinceStartup => (float)Engine.realTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        /// <summary>The keys the host holds down.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }
}
