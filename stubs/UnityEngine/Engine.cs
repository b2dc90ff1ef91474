// Stand-in for Unity's player loop and scene loading. Unity is not rebuilt here: the host registers
// a method that builds each level, loads the first, and runs the frames one by one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public IEnumerator enumerator; public int frame; }
        class Doomed { public GameObject obj; public float delay; }

        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<string> Print = Console.WriteLine;
        public static int frameCount;
        internal static int loadedLevel;
        internal static int pendingLevel = -1;

        static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Doomed> doomed = new List<Doomed>();
        static List<Tuple<Collider, Collider>> touching = new List<Tuple<Collider, Collider>>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> messages = new Dictionary<Tuple<Type, string>, MethodInfo>();

        public static void RegisterLevel(int index, Action build) { levels[index] = build; }

        public static void LoadLevel(int index)
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            pendingLevel = -1;
            loadedLevel = index;
            levels[index]();
            Print("level loaded: " + index);
        }

        public static void Frame()
        {
            frameCount++;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started || !b.enabled) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in Behaviours())
                if (b.enabled && b.gameObject.activeSelf && objects.Contains(b.gameObject)) Send(b, "Update");

            // A coroutine resumes on the next frame whatever it yielded, unlike Unity, where
            // yielding WaitForSeconds waits that long. A routine stepped earlier in this frame,
            // such as one just started, waits until the next frame.
            foreach (Routine r in routines.ToList())
                if (r.frame < frameCount && !Step(r)) routines.Remove(r);

            foreach (Animation a in Live<Animation>()) if (a.enabled) a.Advance(Time.deltaTime);

            // Trigger messages come after Update and need no Rigidbody on either object. Unity, by
            // contrast, runs physics before Update and sends trigger messages only when one of the
            // pair has a Rigidbody.
            if (pendingLevel < 0) CheckTriggers();

            foreach (Doomed d in doomed.ToList())
            {
                d.delay -= Time.deltaTime;
                if (d.delay > 0f) continue;
                objects.Remove(d.obj);
                doomed.Remove(d);
            }

            Input.EndFrame();
            if (pendingLevel >= 0) LoadLevel(pendingLevel);
        }

        public static void Pause(bool pauseStatus)
        {
            foreach (MonoBehaviour b in Behaviours()) Send(b, "OnApplicationPause", pauseStatus);
        }

        internal static void StartCoroutine(IEnumerator enumerator)
        {
            Routine r = new Routine { enumerator = enumerator };
            if (Step(r)) routines.Add(r);
        }

        internal static void DestroyLater(GameObject obj, float delay)
        {
            doomed.Add(new Doomed { obj = obj, delay = delay });
        }

        internal static IEnumerable<Collider> Colliders() { return Live<Collider>().Where(c => c.enabled); }

        static bool Step(Routine r)
        {
            r.frame = frameCount;
            return r.enumerator.MoveNext();
        }

        static List<T> Live<T>() where T : Component
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static List<MonoBehaviour> Behaviours() { return Live<MonoBehaviour>(); }

        static void CheckTriggers()
        {
            List<Collider> colliders = Colliders().ToList();
            List<Tuple<Collider, Collider>> now = new List<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(b))
                        now.Add(Tuple.Create(a, b));
                }
            foreach (Tuple<Collider, Collider> pair in now)
                if (!touching.Contains(pair)) Touch(pair, "OnTriggerEnter");
            foreach (Tuple<Collider, Collider> pair in touching)
                if (!now.Contains(pair) && pair.Item1.Live && pair.Item2.Live) Touch(pair, "OnTriggerExit");
            touching = now;
        }

        static void Touch(Tuple<Collider, Collider> pair, string message)
        {
            foreach (MonoBehaviour b in pair.Item1.gameObject.components.OfType<MonoBehaviour>()) Send(b, message, pair.Item2);
            foreach (MonoBehaviour b in pair.Item2.gameObject.components.OfType<MonoBehaviour>()) Send(b, message, pair.Item1);
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            Tuple<Type, string> key = Tuple.Create(b.GetType(), message);
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
                messages[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
        }
    }
}
