// Stand-in for the maker's global CoroutineRunner: coroutines, next-frame calls and GETs run on a hidden lasting object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class CoroutineRunner
{
    private static readonly Dictionary<string, Coroutine> sNamed = new Dictionary<string, Coroutine>();
    private static MonoBehaviour sHost;

    private static MonoBehaviour Host
    {
        get
        {
            var host = MfUnity.FrameHook.Host;
            if (host != sHost)
            {
                // A new host (after EngineLoop.Reset): the old coroutines are gone.
                sNamed.Clear();
                sHost = host;
            }
            return host;
        }
    }

    /// <summary>Starts the routine under a name; a running routine of the same name is stopped first.</summary>
    public static Coroutine StartCoroutine(string name, IEnumerator routine)
    {
        var host = Host;
        Coroutine running;
        if (name != null && sNamed.TryGetValue(name, out running))
        {
            host.StopCoroutine(running);
            sNamed.Remove(name);
        }
        var run = new NamedRun();
        run.Coroutine = host.StartCoroutine(Named(name, routine, run));
        // A routine that ended within StartCoroutine is not kept.
        if (run.Coroutine != null && name != null && !run.Done)
        {
            sNamed[name] = run.Coroutine;
        }
        return run.Coroutine;
    }

    public static void StopCoroutine(Coroutine routine)
    {
        if (routine == null) return;
        Host.StopCoroutine(routine);
        foreach (var pair in new List<KeyValuePair<string, Coroutine>>(sNamed))
        {
            if (pair.Value == routine) sNamed.Remove(pair.Key);
        }
    }

    /// <summary>Calls the action on the next frame.</summary>
    public static void NextFrame(Action action)
    {
        Host.StartCoroutine(AfterFrame(action));
    }

    /// <summary>GETs the url (through PSYCH_SERVER, as every WWW does) and hands the finished WWW to onDone.</summary>
    public static void WwwGet(string url, Action<WWW> onDone)
    {
        Host.StartCoroutine(Get(url, onDone));
    }

    private class NamedRun
    {
        public Coroutine Coroutine;
        public bool Done;
    }

    private static IEnumerator Named(string name, IEnumerator routine, NamedRun run)
    {
        while (routine.MoveNext())
        {
            yield return routine.Current;
        }
        run.Done = true;
        Coroutine mine;
        if (name != null && sNamed.TryGetValue(name, out mine) && mine == run.Coroutine)
        {
            sNamed.Remove(name);
        }
    }

    private static IEnumerator AfterFrame(Action action)
    {
        yield return null;
        if (action != null) action();
    }

    private static IEnumerator Get(string url, Action<WWW> onDone)
    {
        var www = new WWW(url);
        while (!www.isDone)
        {
            yield return null;
        }
        if (onDone != null) onDone(www);
    }
}
