// Stand-in for UnityEngine.MonoBehaviour and coroutines (yield null, WaitForEndOfFrame, nested routines, WWW).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live, pendingStart;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new System.NullReferenceException("routine is null");
            if (!go.activeInHierarchy || destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.stopped = true; }

        public void StopAllCoroutines()
        {
            foreach (var co in EngineLoop.coroutines)
                if (co.owner == this) co.stopped = true;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// Unlike Unity's, this class does not implement IEnumerator; routines here test only
    /// keepWaiting, while in Unity MoveNext returns keepWaiting.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    // A running routine. Resumed by EngineLoop.Frame: after Update (yield null, custom
    // instructions such as WWW) or at the end of the frame (WaitForEndOfFrame); a routine waiting on a
    // nested one resumes as soon as that one ends.
    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { NextFrame, EndOfFrame, Custom, Child }

        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done, stopped;
        internal Wait wait;
        internal int yieldFrame;
        internal CustomYieldInstruction custom;
        internal Coroutine waiter;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Alive { get { return !done && !stopped && owner && owner.go.activeInHierarchy; } }

        internal bool Ready(bool endOfFrame)
        {
            if (endOfFrame) return wait == Wait.EndOfFrame;
            if (yieldFrame >= Time.frameCount) return false;
            switch (wait)
            {
                case Wait.NextFrame: return true;
                case Wait.Custom: return !custom.keepWaiting;
                default: return false;
            }
        }

        // Runs the routine up to its next yield and records what it waits for.
        internal void Step()
        {
            object current;
            try
            {
                if (!routine.MoveNext()) { Finish(); return; }
                current = routine.Current;
            }
            catch (System.Exception e)
            {
                done = true;
                Debug.LogException(e);
                return;
            }
            yieldFrame = Time.frameCount;
            custom = null;
            switch (current)
            {
                case WaitForEndOfFrame _: wait = Wait.EndOfFrame; break;
                case CustomYieldInstruction c: wait = Wait.Custom; custom = c; break;
                case Coroutine child: WaitFor(child); break;
                case IEnumerator nested: WaitFor(owner.StartCoroutine(nested)); break;
                default: wait = Wait.NextFrame; break;
            }
        }

        void WaitFor(Coroutine child)
        {
            if (child == null || child.done) { wait = Wait.NextFrame; return; }
            wait = Wait.Child;
            child.waiter = this;
        }

        void Finish()
        {
            done = true;
            var w = waiter;
            waiter = null;
            if (w != null && w.Alive) w.Step();
        }
    }
}
