// Stand-in for the maker's MfUnity.UI.Set.SetManager screen stack (the original framework can't be had).
using System;
using System.Collections.Generic;
using MfUnity.Util;
using UnityEngine;

namespace MfUnity.UI.Set
{
    /// <summary>
    /// The stack of open sets, bottom first. Opens and closes are steps applied in order: an open is made through
    /// CreateSet, then SatisfySetRequirements, and only then pushed, so an open asked for while another step is
    /// still running waits in the queue. Everything asked for inside AllTogether() is one step. After each step
    /// the canvases are sorted again and focus moves to the topmost set not marked [IgnoreSetFocus].
    /// The manager owns a hidden GameObject whose Update calls MfControlledUpdate on every open set.
    /// </summary>
    public class SetManager
    {
        private enum OpKind { Open, Close, PopAll, PopTo }

        private class Op
        {
            public OpKind Kind;
            public Type SetType;
            public Set Set;
            public Action<Set> OnInit;
            public bool Ready;
            public bool Failed;
        }

        private class Step
        {
            public readonly List<Op> Ops = new List<Op>();
            public bool Started;
        }

        private class Batch : IDisposable
        {
            private SetManager mManager;

            public Batch(SetManager manager)
            {
                mManager = manager;
            }

            public void Dispose()
            {
                if (mManager != null)
                {
                    mManager.EndBatch();
                    mManager = null;
                }
            }
        }

        private readonly List<Set> mStack = new List<Set>();
        private readonly List<Step> mQueue = new List<Step>();
        private Step mBatch;
        private int mBatchDepth;
        private bool mPumping;
        private int mApplyDepth;
        private bool mDirty;
        private readonly List<Set> mJustOpened = new List<Set>();
        private Set mFocused;
        private readonly GameObject mRoot;
        private readonly Camera mCamera;
        private Canvas mInputBlocker;

        public SetManager()
        {
            mRoot = new GameObject("SetManager");
            mRoot.AddComponent<SetManagerDriver>().Manager = this;
            mCamera = mRoot.AddComponent<Camera>();
        }

        /// <summary>The open sets, bottom first.</summary>
        public IReadOnlyList<Set> SetStack { get { return mStack; } }

        /// <summary>The topmost open set not marked [IgnoreSetFocus].</summary>
        public Set FocusedSet { get { return mFocused ? mFocused : null; } }

        /// <summary>The camera the sets' canvases are drawn with.</summary>
        public Camera Camera { get { return mCamera; } }

        // ---- opening ------------------------------------------------------------------------------------

        public void OpenSet<T>(Action<T> onInit = null) where T : Set
        {
            OpenSet<T>(typeof(T), onInit);
        }

        public void OpenSet<T>(Type setType, Action<T> onInit) where T : Set
        {
            var op = new Op { Kind = OpKind.Open, SetType = setType, OnInit = Wrap(onInit) };
            AddOp(op);
        }

        /// <summary>Makes, initializes and returns the set at once; it is pushed now, or when the enclosing AllTogether() ends.</summary>
        public T OpenImmediate<T>(Action<T> onInit = null) where T : Set
        {
            var token = CreateSet(false, typeof(T).Name);
            if (token == null || !token.IsComplete || !token.Succeeded)
            {
                Debug.LogError("SetManager: " + typeof(T).Name + " could not be made at once");
                return null;
            }
            var set = Adopt(token.Value, typeof(T));
            if (!set)
            {
                return null;
            }
            set.InitializeOnce();
            if (onInit != null)
            {
                onInit((T)set);
            }
            var op = new Op { Kind = OpKind.Open, SetType = typeof(T), Set = set, Ready = true };
            if (mBatchDepth > 0)
            {
                mBatch.Ops.Add(op);
            }
            else
            {
                // Not queued behind running steps: the set is on the stack when this returns.
                Apply(new Step { Ops = { op } });
            }
            return (T)set;
        }

        /// <summary>Same as GoToSet&lt;T&gt;(true): pops back to a set of type T if one is open, or opens one.</summary>
        public void GoToSet<T>() where T : Set
        {
            GoToSet<T>(true);
        }

        /// <summary>A set of type T already open is popped to (or, without popToIfExists, just given onInit); otherwise one is opened.</summary>
        public virtual void GoToSet<T>(bool popToIfExists, Action<T> onInit = null, bool ignoreInheritance = true) where T : Set
        {
            Set set = GetSetByTypeTopmost(typeof(T), ignoreInheritance);
            if (!set)
            {
                OpenSet<T>(typeof(T), onInit);
            }
            else if (popToIfExists)
            {
                PopToSet((T)set, onInit);
            }
            else if (onInit != null)
            {
                onInit((T)set);
            }
        }

        // ---- closing ------------------------------------------------------------------------------------

        /// <summary>Closes the set through its own CloseSet().</summary>
        public void CloseSet(Set set)
        {
            if (set)
            {
                set.InvokeCloseSet();
            }
        }

        /// <summary>Closes every set above the given one, then calls onInit on it.</summary>
        public void PopToSet<T>(T set, Action<T> onInit) where T : Set
        {
            AddOp(new Op { Kind = OpKind.PopTo, Set = set, OnInit = Wrap(onInit) });
        }

        public void PopAllSets()
        {
            AddOp(new Op { Kind = OpKind.PopAll });
        }

        /// <summary>Everything opened and closed until Dispose is applied as one step.</summary>
        public IDisposable AllTogether()
        {
            if (mBatchDepth++ == 0)
            {
                mBatch = new Step();
            }
            return new Batch(this);
        }

        /// <summary>The device back button: goes to the topmost open set.</summary>
        public void OnBackButton()
        {
            Prune();
            if (mStack.Count > 0)
            {
                mStack[mStack.Count - 1].OnBackClicked();
            }
        }

        // ---- queries ------------------------------------------------------------------------------------

        public T GetSetByTypeTopmost<T>(bool ignoreInheritance) where T : Set
        {
            return (T)GetSetByTypeTopmost(typeof(T), ignoreInheritance);
        }

        /// <summary>The topmost open set of that type (exactly that type when ignoreInheritance), or null.</summary>
        public Set GetSetByTypeTopmost(Type setType, bool ignoreInheritance)
        {
            for (int i = mStack.Count - 1; i >= 0; i--)
            {
                var set = mStack[i];
                if (set && Matches(set.GetType(), setType, ignoreInheritance))
                {
                    return set;
                }
            }
            return null;
        }

        /// <summary>True while a set of type T waits to be opened.</summary>
        public bool IsSetQueued<T>() where T : Set
        {
            var steps = new List<Step>(mQueue);
            if (mBatch != null)
            {
                steps.Add(mBatch);
            }
            foreach (var step in steps)
            {
                foreach (var op in step.Ops)
                {
                    if (op.Kind == OpKind.Open && !op.Failed && Matches(op.SetType, typeof(T), false))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsSetOnStackOrQueued<T>() where T : Set
        {
            return GetSetByTypeTopmost<T>(false) != null || IsSetQueued<T>();
        }

        // ---- hooks for derived managers -----------------------------------------------------------------

        /// <summary>Makes the set's GameObject; the default instantiates Resources "&lt;setname&gt;".</summary>
        protected virtual IAsyncToken<GameObject> CreateSet(bool async, string setname)
        {
            var token = new AsyncToken<GameObject>();
            var prefab = Resources.Load<GameObject>(setname);
            if (prefab)
            {
                token.Succeed(UnityEngine.Object.Instantiate(prefab));
            }
            else
            {
                token.Fail(new Exception("no set prefab " + setname));
            }
            return token;
        }

        /// <summary>Gets what the set needs ready (its scene), then calls onfinish; the default needs nothing.</summary>
        protected virtual void SatisfySetRequirements(Set set, Action onfinish)
        {
            if (onfinish != null)
            {
                onfinish();
            }
        }

        /// <summary>The sorting order of the canvas that blocks input while a step is under way.</summary>
        protected virtual int GetInputBlockerSortOrder()
        {
            return short.MaxValue;
        }

        protected virtual string GetLevelName()
        {
            return string.Empty;
        }

        /// <summary>Gives every canvas of every open set its own sorting order, bottom set lowest.</summary>
        protected virtual void AssignCanvasSortOrders()
        {
            int sortOrder = 1;
            foreach (var set in mStack)
            {
                foreach (var canvas in set.MainCanvases)
                {
                    ConfigureCanvas(canvas);
                    canvas.sortingOrder = sortOrder++;
                }
            }
        }

        protected virtual void ConfigureCanvas(Canvas canvas)
        {
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = Camera;
        }

        // ---- the set's side -----------------------------------------------------------------------------

        internal void RemoveSet(Set set)
        {
            AddOp(new Op { Kind = OpKind.Close, Set = set });
        }

        /// <summary>A set destroyed other than by a close: dropped, and focus and canvases follow on the next frame.</summary>
        internal void ForgetSet(Set set)
        {
            if (mStack.Remove(set))
            {
                mDirty = true;
            }
        }

        // ---- frame --------------------------------------------------------------------------------------

        internal void Update()
        {
            Prune();
            Pump();
            foreach (var set in mStack.ToArray())
            {
                if (!set || !mStack.Contains(set))
                {
                    continue;
                }
                try
                {
                    set.MfControlledUpdate();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // ---- steps --------------------------------------------------------------------------------------

        private static bool Matches(Type type, Type wanted, bool exact)
        {
            return exact ? type == wanted : wanted.IsAssignableFrom(type);
        }

        private static Action<Set> Wrap<T>(Action<T> onInit) where T : Set
        {
            if (onInit == null)
            {
                return null;
            }
            return set => onInit((T)set);
        }

        private void AddOp(Op op)
        {
            if (mBatchDepth > 0)
            {
                mBatch.Ops.Add(op);
                return;
            }
            var step = new Step();
            step.Ops.Add(op);
            mQueue.Add(step);
            Pump();
        }

        private void EndBatch()
        {
            if (--mBatchDepth > 0)
            {
                return;
            }
            var step = mBatch;
            mBatch = null;
            if (step.Ops.Count > 0)
            {
                mQueue.Add(step);
                Pump();
            }
        }

        /// <summary>Applies queued steps in order, each once its sets are made and ready.</summary>
        private void Pump()
        {
            if (mPumping || mApplyDepth > 0)
            {
                return;
            }
            mPumping = true;
            try
            {
                while (mQueue.Count > 0)
                {
                    var step = mQueue[0];
                    if (!step.Started)
                    {
                        step.Started = true;
                        StartStep(step);
                    }
                    if (step.Ops.Exists(op => op.Kind == OpKind.Open && !op.Ready && !op.Failed))
                    {
                        break;
                    }
                    mQueue.RemoveAt(0);
                    Apply(step);
                }
            }
            finally
            {
                mPumping = false;
            }
            ShowInputBlocker(mQueue.Count > 0);
        }

        private void StartStep(Step step)
        {
            foreach (var op in step.Ops)
            {
                if (op.Kind != OpKind.Open || op.Ready)
                {
                    continue;
                }
                var current = op;
                var token = CreateSet(true, current.SetType.Name);
                token.OnSuccess(go =>
                {
                    current.Set = Adopt(go, current.SetType);
                    if (!current.Set)
                    {
                        current.Failed = true;
                        Pump();
                        return;
                    }
                    SatisfySetRequirements(current.Set, () =>
                    {
                        current.Ready = true;
                        Pump();
                    });
                });
                token.OnFailure(error =>
                {
                    Debug.LogError("SetManager: could not make " + current.SetType.Name + ": " + error.Message);
                    current.Failed = true;
                    Pump();
                });
            }
        }

        /// <summary>Takes a made set's GameObject under the manager and finds its set component and canvases.</summary>
        private Set Adopt(GameObject go, Type setType)
        {
            if (!go)
            {
                return null;
            }
            var set = go.GetComponent<Set>();
            if (!set || !setType.IsInstanceOfType(set))
            {
                Debug.LogError("SetManager: " + go.name + " carries no " + setType.Name);
                UnityEngine.Object.Destroy(go);
                return null;
            }
            go.name = setType.Name;
            go.transform.SetParent(mRoot.transform, false);
            set.Manager = this;
            set.MainCanvases.Clear();
            set.MainCanvases.AddRange(go.GetComponentsInChildren<Canvas>(true));
            if (set.MainCanvases.Count == 0)
            {
                set.MainCanvases.Add(go.AddComponent<Canvas>());
            }
            return set;
        }

        /// <summary>
        /// Applies a step's ops in order. A set opened is pushed, then initialized (once) and given its onInit, so
        /// anything it opens at once lands above it. Show anims, canvases and focus follow once the outermost
        /// step is done; steps asked for meanwhile wait for it.
        /// </summary>
        private void Apply(Step step)
        {
            mApplyDepth++;
            try
            {
                foreach (var op in step.Ops)
                {
                    switch (op.Kind)
                    {
                        case OpKind.Open:
                            if (op.Failed || !op.Set || mStack.Contains(op.Set))
                            {
                                break;
                            }
                            mStack.Add(op.Set);
                            mJustOpened.Add(op.Set);
                            op.Set.InitializeOnce();
                            if (op.OnInit != null)
                            {
                                op.OnInit(op.Set);
                            }
                            break;
                        case OpKind.Close:
                            Close(op.Set);
                            break;
                        case OpKind.PopAll:
                            for (int i = mStack.Count - 1; i >= 0; i--)
                            {
                                Close(mStack[i]);
                            }
                            break;
                        case OpKind.PopTo:
                            int index = mStack.IndexOf(op.Set);
                            if (index < 0)
                            {
                                Debug.LogError("SetManager: PopToSet on a set that is not open");
                                break;
                            }
                            for (int i = mStack.Count - 1; i > index; i--)
                            {
                                Close(mStack[i]);
                            }
                            if (op.OnInit != null)
                            {
                                op.OnInit(op.Set);
                            }
                            break;
                    }
                }
            }
            finally
            {
                mApplyDepth--;
            }
            if (mApplyDepth > 0)
            {
                return;
            }
            var opened = mJustOpened.ToArray();
            mJustOpened.Clear();
            foreach (var set in opened)
            {
                if (set && mStack.Contains(set) && set.OnShowAnim)
                {
                    set.OnShowAnim.Animate();
                }
            }
            StackChanged();
            Pump();
        }

        private void Close(Set set)
        {
            if (!mStack.Remove(set))
            {
                return;
            }
            if (mFocused == set)
            {
                mFocused = null;
            }
            if (!set)
            {
                return;
            }
            if (set.UseSoftClose())
            {
                set.gameObject.SetActive(false);
            }
            else
            {
                UnityEngine.Object.Destroy(set.gameObject);
            }
        }

        private void Prune()
        {
            if (mStack.RemoveAll(set => !set) > 0 || mDirty)
            {
                mDirty = false;
                StackChanged();
            }
        }

        /// <summary>Canvas orders, then focus: the set losing it hears OnSetFocusOut, the new topmost OnSetFocus.</summary>
        private void StackChanged()
        {
            AssignCanvasSortOrders();

            Set focus = null;
            for (int i = mStack.Count - 1; i >= 0 && focus == null; i--)
            {
                if (!Attribute.IsDefined(mStack[i].GetType(), typeof(IgnoreSetFocusAttribute), true))
                {
                    focus = mStack[i];
                }
            }
            if (focus == mFocused)
            {
                return;
            }
            var previous = mFocused;
            mFocused = focus;
            if (previous && mStack.Contains(previous))
            {
                previous.OnSetFocusOut();
            }
            if (focus && mFocused == focus)
            {
                Input.multiTouchEnabled = focus.multiTouchEnabled;
                focus.OnSetFocus();
            }
        }

        private void ShowInputBlocker(bool show)
        {
            if (!mRoot)
            {
                return;
            }
            if (!mInputBlocker)
            {
                if (!show)
                {
                    return;
                }
                var go = new GameObject("InputBlocker");
                go.transform.SetParent(mRoot.transform, false);
                mInputBlocker = go.AddComponent<Canvas>();
                mInputBlocker.sortingOrder = GetInputBlockerSortOrder();
            }
            mInputBlocker.gameObject.SetActive(show);
        }
    }

    /// <summary>The manager's hidden frame hook.</summary>
    internal class SetManagerDriver : MonoBehaviour
    {
        internal SetManager Manager;

        private void Update()
        {
            if (Manager != null)
            {
                Manager.Update();
            }
        }
    }
}
