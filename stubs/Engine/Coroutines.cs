// Stand-in for the Unity engine, written for this project (not the real engine): coroutines and the
// yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Resumes at the end of the frame it was yielded in (after LateUpdate); yielded outside a
    // frame step, at the end of the next one.
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { NextFrame, Seconds, EndOfFrame, Other }

        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal Wait wait;
        internal double resumeAt;
        internal long stamp;
        internal int yieldFrame;
        internal Coroutine awaited;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();

        internal Coroutine()
        {
        }
    }

    internal static partial class Runtime
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static long stampCounter;

        // Runs the routine at once up to its first yield, as the engine does.
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: the routine is null.");
                return null;
            }
            if (!mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = mb, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            if (co.done)
            {
                return;
            }
            object yielded;
            try
            {
                if (!co.routine.MoveNext())
                {
                    Finish(co);
                    return;
                }
                yielded = co.routine.Current;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                Finish(co);
                return;
            }
            if (co.done)
            {
                return;
            }
            co.stamp = ++stampCounter;
            co.yieldFrame = frame;
            co.wait = Coroutine.Wait.NextFrame;
            switch (yielded)
            {
                case WaitForSeconds w:
                    co.wait = Coroutine.Wait.Seconds;
                    // The wait counts the step lengths passed to EngineHost.Step, added into time,
                    // with no time scale applied, unlike Unity, where WaitForSeconds waits in
                    // scaled time.
                    co.resumeAt = time + w.seconds;
                    break;
                case WaitForEndOfFrame:
                    co.wait = Coroutine.Wait.EndOfFrame;
                    break;
                case Coroutine other:
                    Await(co, other);
                    break;
                case IEnumerator nested:
                    Await(co, StartCoroutine(co.owner, nested));
                    break;
            }
        }

        // Waits on another coroutine; resumes as soon as that one ends.
        static void Await(Coroutine co, Coroutine other)
        {
            if (other != null && !other.done)
            {
                co.wait = Coroutine.Wait.Other;
                co.awaited = other;
                other.waiters.Add(co);
            }
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
            foreach (Coroutine waiter in co.waiters.ToArray())
            {
                if (!waiter.done && waiter.awaited == co)
                {
                    waiter.awaited = null;
                    Advance(waiter);
                }
            }
        }

        // On deactivation or destruction of the owner; whatever waits on these stays waiting.
        static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner, mb))
                {
                    co.done = true;
                    coroutines.Remove(co);
                }
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            long phase = stampCounter;
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.stamp > phase)
                {
                    continue;
                }
                bool due = endOfFrame
                    ? co.wait == Coroutine.Wait.EndOfFrame
                    : co.yieldFrame < frame && (co.wait == Coroutine.Wait.NextFrame
                        || co.wait == Coroutine.Wait.Seconds && co.resumeAt <= time + Epsilon);
                if (due)
                {
                    Advance(co);
                }
            }
        }
    }
}
