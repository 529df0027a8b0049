// Stand-in for the Unity engine's frame loop (not Unity's code): one frame is 1/60 s. Scripts get
// their messages by name, of any access; an exception in one is printed and the frame goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class PlayerLoop
    {
        internal class Pending
        {
            public MonoBehaviour script;
            public string method;
            public double due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static double clock;
        internal static bool building;

        static IEnumerable<MonoBehaviour> Scripts(bool activeOnly)
        {
            return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray())
                .Where(s => !activeOnly || s.gameObject.activeInHierarchy);
        }

        /// <summary>Awake, once, for each script whose object is active in the hierarchy.</summary>
        internal static void AwakeActive()
        {
            if (building) return;
            foreach (MonoBehaviour script in Scripts(true).Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
        }

        internal static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("> error in " + script.GetType().Name + "." + methodName + ": " + e.InnerException.Message);
            }
        }

        internal static void Frame()
        {
            clock += Time.deltaTime;
            MonoBehaviour[] starting;
            // Scripts that a Start activates start in the same frame, before any Update.
            while ((starting = Scripts(true).Where(s => s.awoken && !s.started).ToArray()).Length > 0)
                foreach (MonoBehaviour script in starting)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (MonoBehaviour script in Scripts(true).Where(s => s.started)) Call(script, "Update");
            Pending next;
            while ((next = invokes.Where(i => i.due <= clock + 1e-6).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                invokes.Remove(next);
                Call(next.script, next.method);
            }
            GUI.labels.Clear();
            foreach (MonoBehaviour script in Scripts(true)) Call(script, "OnGUI");
            Input.held.Clear();
            if (SceneManager.pending >= 0) SceneManager.Load(SceneManager.pending);
        }
    }
}
