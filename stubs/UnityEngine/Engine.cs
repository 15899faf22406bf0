// Stand-in for the Unity engine, written from the game's calls: the player loop that the example drives.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>What the Unity player does between the game's calls: messages, frames, end-of-frame destroys.</summary>
    public static class Engine
    {
        internal static readonly List<Object> Doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();

        internal static IEnumerable<Transform> Tree(Transform t)
        {
            yield return t;
            foreach (Transform child in t.children.ToList())
            {
                foreach (Transform d in Tree(child)) { yield return d; }
            }
        }

        // Awake (once) and OnEnable for what became active, OnDisable for what stopped: parents before children
        internal static void Refresh(Transform root)
        {
            foreach (MonoBehaviour b in Tree(root).SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>()).ToList())
            {
                bool active = !b.destroyed && b.gameObject.activeInHierarchy;
                if (active && !b.enabledNow)
                {
                    b.enabledNow = true;
                    if (!b.awoken)
                    {
                        b.awoken = true;
                        Send(b, "Awake");
                    }
                    Send(b, "OnEnable");
                }
                else if (!active && b.enabledNow)
                {
                    b.enabledNow = false;
                    Send(b, "OnDisable");
                }
            }
        }

        // a message is found by name on the most derived class that declares it, private or not
        static void Send(MonoBehaviour b, string message)
        {
            if (!Messages.TryGetValue((b.GetType(), message), out MethodInfo method))
            {
                for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                Messages[(b.GetType(), message)] = method;
            }
            try
            {
                method?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        /// <summary>Runs one frame of the given length: Start, Update, FixedUpdate, LateUpdate, then the destroys.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour b in live)
            {
                if (b && b.gameObject.activeInHierarchy && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (string message in new[] { "Update", "FixedUpdate", "LateUpdate" })
            {
                foreach (MonoBehaviour b in live)
                {
                    if (b && b.gameObject.activeInHierarchy && b.started) { Send(b, message); }
                }
            }
            while (Doomed.Count > 0)
            {
                Object o = Doomed[0];
                Doomed.RemoveAt(0);
                Object.DestroyImmediate(o);
            }
        }

        /// <summary>Unloads the scene: its objects run no more, as when Unity loads a new one.</summary>
        public static void Clear()
        {
            Transform.Roots.Clear();
            Doomed.Clear();
        }
    }
}
