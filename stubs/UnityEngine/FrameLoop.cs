// Stand-in for the Unity engine's player loop: the stand-in's own call that runs one frame, for a host or a test.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames: Awake, then Start, of behaviours added since the last frame whose object is active;
    /// then Update on every enabled behaviour of an active object; then the coroutines that are due.
    /// </summary>
    public static class FrameLoop
    {
        static readonly List<MonoBehaviour> added = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> started = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame, double dueTime)> routines =
            new List<(MonoBehaviour owner, IEnumerator routine, int frame, double dueTime)>();
        static int frameCount;

        public static void RunFrame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.timeAsDouble += deltaTime;

            List<MonoBehaviour> waking = added.FindAll(behaviour => behaviour.gameObject.activeSelf);
            added.RemoveAll(waking.Contains);
            waking.ForEach(behaviour => Call(behaviour, "Awake"));
            waking.ForEach(behaviour => Call(behaviour, "Start"));
            started.AddRange(waking);

            foreach (MonoBehaviour behaviour in started.ToArray())
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, "Update");
                }
            }

            var waiting = routines.ToArray();
            routines.Clear();
            foreach (var entry in waiting)
            {
                if (entry.owner.destroyed)
                {
                    continue;
                }
                if (frameCount > entry.frame && Time.timeAsDouble >= entry.dueTime)
                {
                    StartCoroutine(entry.owner, entry.routine);
                }
                else
                {
                    routines.Add(entry);
                }
            }
            Input.keysHeldLastFrame.Clear();
            Input.keysHeldLastFrame.UnionWith(Input.keysHeld);
        }

        /// <summary>
        /// Forgets every behaviour, coroutine and the keys held in the last frame, and sets game time back to
        /// 0, as for a new scene.
        /// </summary>
        public static void Clear()
        {
            Input.keysHeldLastFrame.Clear();
            added.Clear();
            started.Clear();
            routines.Clear();
            frameCount = 0;
            Time.timeAsDouble = 0;
            Time.deltaTime = 0;
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            added.Add(behaviour);
        }

        /// <summary>
        /// Runs the routine up to its next yield and, unless it has ended, keeps it until it is due.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                double wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0;
                routines.Add((owner, routine, frameCount, Time.timeAsDouble + wait));
            }
        }

        static void Call(MonoBehaviour behaviour, string methodName)
        {
            if (!behaviour.destroyed)
            {
                behaviour.Find(methodName)?.Invoke(behaviour, null);
            }
        }
    }
}
