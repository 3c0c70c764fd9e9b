// Stand-in for the maker's MfApp application base class (the original framework can't be had); global, as all its callers reach it.
using System;
using UnityEngine;

/// <summary>The base of the game's App component: the instance, epoch time, and work handed to the frame loop.</summary>
public class MfApp : MonoBehaviour
{
    public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>The latest App component made.</summary>
    public static MfApp Inst { get; private set; }

    public MfApp()
    {
        Inst = this;
    }

    /// <summary>Seconds since 1970-01-01 UTC, now.</summary>
    public double EpochTimeInSeconds()
    {
        return (DateTime.UtcNow - Epoch).TotalSeconds;
    }

    /// <summary>Now, as a UTC DateTime.</summary>
    public DateTime EpochTimeAsDateTime()
    {
        return Epoch.AddSeconds(EpochTimeInSeconds());
    }

    /// <summary>Runs the action on the frame loop, at the start of the next frame; may be called from any thread.</summary>
    public void PerformActionOnMainThread(Action action)
    {
        if (action != null)
        {
            EngineLoop.Post(action);
        }
    }
}
