// Stand-in plumbing for the maker's framework: one hidden object whose Update drives the framework's per-frame work.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MfUnity
{
    /// <summary>A hidden, lasting object on the frame loop: hosts CoroutineRunner's coroutines and ticks playing UIAnims.</summary>
    internal static class FrameHook
    {
        private static FrameHookBehaviour sHost;
        private static readonly List<Action> sTicks = new List<Action>();

        /// <summary>The host behaviour, made again after EngineLoop.Reset destroyed it.</summary>
        public static MonoBehaviour Host
        {
            get
            {
                if (!sHost)
                {
                    sTicks.Clear();
                    var go = new GameObject("[MfFrameHook]");
                    sHost = go.AddComponent<FrameHookBehaviour>();
                }
                return sHost;
            }
        }

        /// <summary>Runs tick each frame (in Update) until it is removed.</summary>
        public static void AddTick(Action tick)
        {
            // Makes the hook first (again after EngineLoop.Reset, which forgets the old ticks).
            var host = Host;
            if (!sTicks.Contains(tick)) sTicks.Add(tick);
        }

        public static void RemoveTick(Action tick)
        {
            sTicks.Remove(tick);
        }

        internal static void RunTicks()
        {
            foreach (var tick in sTicks.ToArray())
            {
                try { tick(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    internal class FrameHookBehaviour : MonoBehaviour
    {
        private void Update()
        {
            FrameHook.RunTicks();
        }
    }
}
