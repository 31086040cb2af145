// Stand-in for the Unity engine: its game clock, which plays the scene's Start and invoked calls in
// clock order and prints what appears and goes, as the screen's stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Engine
    {
        class Call
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public float time;
            public float repeatRate;
            public long order;
        }

        internal static readonly List<Object> objects = new List<Object>();
        static readonly List<Call> calls = new List<Call>();
        static readonly Queue<MonoBehaviour> starts = new Queue<MonoBehaviour>();
        static float now;
        static long order;

        /// <summary>
        /// Plays the scene for that much game time: pending Starts first, then each call due in
        /// clock order, ties in the order they were scheduled.
        /// </summary>
        public static void Run(float seconds)
        {
            float end = now + seconds;
            while (true)
            {
                while (starts.Count > 0)
                {
                    MonoBehaviour behaviour = starts.Dequeue();
                    if (!behaviour.destroyed)
                    {
                        behaviour.call("Start");
                    }
                }

                calls.RemoveAll(c => c.behaviour.destroyed);
                Call next = null;
                foreach (Call call in calls)
                {
                    if (call.time <= end && (next == null || call.time < next.time || (call.time == next.time && call.order < next.order)))
                    {
                        next = call;
                    }
                }
                if (next == null)
                {
                    break;
                }

                now = next.time;
                // A repeating call is moved on before it runs, so that it can cancel itself.
                if (next.repeatRate < 0f)
                {
                    calls.Remove(next);
                }
                else
                {
                    next.time += next.repeatRate;
                    next.order = order++;
                }
                next.behaviour.call(next.methodName);
            }
            now = end;
        }

        /// <summary>
        /// Empties the scene and sets the clock to 0.
        /// </summary>
        public static void Reset()
        {
            foreach (Object obj in objects)
            {
                obj.destroyed = true;
            }
            objects.Clear();
            calls.Clear();
            starts.Clear();
            now = 0f;
        }

        internal static void awaken(MonoBehaviour behaviour)
        {
            behaviour.call("Awake");
            starts.Enqueue(behaviour);
        }

        internal static void schedule(MonoBehaviour behaviour, string methodName, float time, float repeatRate)
        {
            calls.Add(new Call { behaviour = behaviour, methodName = methodName, time = now + time, repeatRate = repeatRate, order = order++ });
        }

        internal static void cancel(MonoBehaviour behaviour, string methodName)
        {
            calls.RemoveAll(c => ReferenceEquals(c.behaviour, behaviour) && c.methodName == methodName);
        }

        internal static void print(string text)
        {
            Console.WriteLine("[" + now.ToString("0.0", CultureInfo.InvariantCulture).PadLeft(5) + "] " + text);
        }
    }
}
