// Stand-in for the Unity engine, not Unity: MonoBehaviour, time, coroutines and the host's part
// (frames on simulated time, clicks, triggers), written from what the scripts in src/ need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scripts' MonoBehaviours on a simulated clock: a Frame starts new behaviours on
    /// active objects, updates the started ones, then resumes coroutines whose wait has passed,
    /// while clicks and triggers call a script's method by name.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        public static void Destroy(GameObject obj)
        {
            // Destruction takes effect at once here, unlike Unity, which delays it until after the
            // current frame's update loop.
            obj.destroyed = true;
            Engine.objects.Remove(obj);
        }

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine(this, routine));
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Application
    {
        /// <summary>
        /// Here this only sets a flag that stops later frames, unlike Unity, where a built player
        /// exits.
        /// </summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    /// <summary>
    /// The host's part: it runs frames of a length it gives, clicks objects and sends triggers.
    /// The clock moves by each frame's length times Time.timeScale, never by the wall clock.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double clock;

        /// <summary>Set by Application.Quit: no more frames run until a host clears it.</summary>
        public static bool QuitRequested { get; set; }

        public static void Frame(float seconds)
        {
            if (QuitRequested)
                return;
            clock += seconds * Time.timeScale;
            foreach (var behaviour in Behaviours().Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours().Where(behaviour => behaviour.started))
                Send(behaviour, "Update");
            foreach (var routine in routines.Where(routine => routine.wakeAt <= clock).ToList())
                Resume(routine);
        }

        /// <summary>A click reaches the object only while it has an enabled Collider2D.</summary>
        public static void Click(GameObject target)
        {
            if (target.components.OfType<Collider2D>().Any(collider => collider.enabled))
                Send(target, "OnMouseDown");
        }

        public static void TriggerEnter(GameObject zone, GameObject other) =>
            Send(zone, "OnTriggerEnter2D", other.GetComponent<Collider2D>());

        public static void TriggerExit(GameObject zone, GameObject other) =>
            Send(zone, "OnTriggerExit2D", other.GetComponent<Collider2D>());

        internal static void EndScene()
        {
            foreach (var obj in objects)
                obj.destroyed = true;
            objects.Clear();
            routines.Clear();
        }

        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (routine.owner.gameObject.destroyed || !routine.body.MoveNext())
                return;
            routine.wakeAt = clock + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            routines.Add(routine);
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(obj => obj.activeSelf).SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();

        static void Send(GameObject target, string message, params object[] args)
        {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, args);
        }

        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            if (behaviour.gameObject.destroyed)
                return;
            behaviour.GetType()
                .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal class Routine
        {
            internal readonly MonoBehaviour owner;
            internal readonly IEnumerator body;
            internal double wakeAt;

            internal Routine(MonoBehaviour owner, IEnumerator body)
            {
                this.owner = owner;
                this.body = body;
            }
        }
    }
}
