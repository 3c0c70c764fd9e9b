// Test support: the game booted once in the test process (its state is static), signed up as a new
// player through the login and onboarding screens, for the tests of the "in-process game" collection.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Code;
using UnityEngine;
using Xunit;
using SetBase = MfUnity.UI.Set.Set;

[CollectionDefinition("in-process game")]
public class InProcessGameCollection : ICollectionFixture<InProcessGame>
{
}

public sealed class InProcessGame : IDisposable
{
    public readonly TestServer Server = new TestServer();

    public InProcessGame()
    {
        Environment.SetEnvironmentVariable("PSYCH_SERVER", Server.Address);
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "psych-inproc-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Application.persistentDataPath);
        EngineLoop.Reset();
        new GameObject("App").AddComponent<App>();

        RunUntil(() => Top is LoginScreenSet && !((LoginScreenSet)Top).LoadingPanel.activeSelf);
        Tap<LoginScreenSet>(s => s.OnContinueClicked());
        RunUntil(() => Top is ProfileSet && ((ProfileSet)Top).InputField.IsInitialized);
        Tap<ProfileSet>(s => s.InputField.Type("Tess"));
        RunUntil(() => Player.Profile.Name == "Tess");
        Back<ProfileSet>();
        for (int i = 0; i < 3; i++) Tap<TutorialSet>(s => s.OnDismissClicked());
        RunUntil(() => Top is HomeSet && Player.PlayerPrivateInstance.OnboardingCompleted != null && Player.PlayerPrivateInstance.OnboardingCompleted.Length > 0);
    }

    public SetBase Top
    {
        get { var stack = App.Inst.SetManager.SetStack; return stack.Count == 0 ? null : stack[stack.Count - 1]; }
    }

    /// <summary>Runs frames (30 a second, in real time for the server's answers) until the condition holds.</summary>
    public void RunUntil(Func<bool> condition, float seconds = 30f)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > seconds)
            {
                throw new TimeoutException("the condition did not hold; open sets: " + string.Join(" > ", App.Inst.SetManager.SetStack.Select(s => s.GetType().Name)));
            }
            EngineLoop.Frame(1 / 30f);
            Thread.Sleep(5);
        }
    }

    public void RunFor(float seconds)
    {
        var clock = Stopwatch.StartNew();
        RunUntil(() => clock.Elapsed.TotalSeconds > seconds, seconds + 5);
    }

    /// <summary>Waits for a set of this type to be topmost, then taps it.</summary>
    public T Tap<T>(Action<T> tap) where T : SetBase
    {
        RunUntil(() => Top is T);
        var set = (T)Top;
        tap(set);
        EngineLoop.Frame(1 / 30f);
        return set;
    }

    public void Back<T>() where T : SetBase
    {
        RunUntil(() => Top is T);
        App.Inst.OnDeviceBack();
        EngineLoop.Frame(1 / 30f);
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        Server.Dispose();
    }
}
