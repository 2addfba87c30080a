// Stand-in for the Unity engine (not Unity's code): the frame loop, coroutines and their waits.
// Engine.Frame is the one member that Unity does not have: the host calls it to run a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();

        // One frame of 1/60 s of scaled time: Start, Update, coroutines, then the pending Destroy
        // calls and the pending scene load.
        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            foreach (var behaviour in behaviours.ToList())
            {
                if (!Running(behaviour) || behaviour.started) continue;
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours.ToList())
            {
                if (Running(behaviour) && behaviour.started) behaviour.Call("Update");
            }
            foreach (var coroutine in coroutines.ToList()) coroutine.Step();
            coroutines.RemoveAll(c => c.done);

            toDestroy.ForEach(Remove);
            toDestroy.Clear();
            if (SceneManager.pending != null)
            {
                objects.Where(o => !o.kept).ToList().ForEach(Remove);
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = null;
            }
        }

        static bool Running(MonoBehaviour behaviour) => behaviour.gameObject.activeSelf && behaviour.enabled;

        static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            foreach (var behaviour in behaviours.Where(b => b.gameObject == gameObject).ToList())
            {
                behaviours.Remove(behaviour);
                if (gameObject.activeSelf) behaviour.Deactivate();
            }
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        // Runs up to the next wait: a yielded IEnumerator runs nested at once and its parent
        // resumes when it ends; anything else waits for the next frame.
        internal void Step()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool more = top.MoveNext();
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                }
                else if (top.Current is IEnumerator nested) stack.Push(nested);
                else return;
            }
        }
    }

    // Waits while its predicate is false, checked once a frame.
    public sealed class WaitUntil : IEnumerator
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
        public object Current => null;
        public bool MoveNext() => !predicate();
        public void Reset() { }
    }

    // Counts scaled time from the frame it is first reached.
    public sealed class WaitForSeconds : IEnumerator
    {
        readonly float seconds;
        float end = -1f;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
        public object Current => null;

        public bool MoveNext()
        {
            if (end < 0f) end = Time.time + seconds;
            return Time.time < end;
        }

        public void Reset() { }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1f;
    }
}
