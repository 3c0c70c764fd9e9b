// Test support: the stand-in server started in-process, and players run as host example processes
// against it, driven by the host's commands and read from what it prints.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public sealed class TestServer : IDisposable
{
    public static readonly string Root = FindRoot();
    public readonly StandInServer.Server Server;
    static readonly HttpClient Http = new HttpClient();

    public TestServer(string staticDataSql = null)
    {
        Server = new StandInServer.Server(staticDataSql ?? Path.Combine(Root, "data", "static-data.sql"));
        Server.Start("http://127.0.0.1:0");
    }

    public string Address { get { return Server.Address; } }

    /// <summary>A node of the server's JSON tree (null when absent).</summary>
    public JsonNode Get(string path)
    {
        return JsonNode.Parse(Http.GetStringAsync(Address + "/" + path + ".json").Result);
    }

    public void Put(string path, string json)
    {
        Http.PutAsync(Address + "/" + path + ".json", new StringContent(json)).Result.EnsureSuccessStatusCode();
    }

    public void Dispose()
    {
        Server.Stop();
    }

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Psych.sln"))) dir = dir.Parent;
        return dir.FullName;
    }
}

/// <summary>One player: the host example in its own process and data folder.</summary>
public sealed class HostPlayer : IDisposable
{
    readonly Process mProcess;
    readonly StringBuilder mOutput = new StringBuilder();
    int mMark;
    public readonly string DataDir;
    public string Id;

    public HostPlayer(TestServer server, string dataDir = null, string photo = null)
    {
        DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "psych-test-" + Guid.NewGuid().ToString("N"));
        var config = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
        var info = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
        };
        info.ArgumentList.Add(Path.Combine(TestServer.Root, "host", "bin", config, "net10.0", "Host.dll"));
        info.ArgumentList.Add("--data");
        info.ArgumentList.Add(DataDir);
        info.Environment["PSYCH_SERVER"] = server.Address;
        if (photo != null) info.Environment["PSYCH_PHOTO"] = photo;
        mProcess = Process.Start(info);
        mProcess.OutputDataReceived += (s, e) => { if (e.Data != null) lock (mOutput) mOutput.AppendLine(e.Data); };
        mProcess.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (mOutput) mOutput.AppendLine(e.Data); };
        mProcess.BeginOutputReadLine();
        mProcess.BeginErrorReadLine();
    }

    public string Output { get { lock (mOutput) return mOutput.ToString(); } }

    public void Send(string command)
    {
        mProcess.StandardInput.WriteLine(command);
        mProcess.StandardInput.Flush();
    }

    public void Click(string target, string arg = null)
    {
        Send("click " + target + (arg == null ? "" : " " + arg));
    }

    /// <summary>Waits until what the player printed since the last wait holds every text, asking for
    /// the screen each second; returns that output.</summary>
    public string WaitFor(params string[] texts)
    {
        return WaitFor(60, texts);
    }

    public string WaitFor(int seconds, params string[] texts)
    {
        var clock = Stopwatch.StartNew();
        while (true)
        {
            string since;
            lock (mOutput) since = mOutput.ToString(mMark, mOutput.Length - mMark);
            int end = texts.Max(t => { int i = since.IndexOf(t, StringComparison.Ordinal); return i < 0 ? int.MaxValue : i + t.Length; });
            if (end != int.MaxValue)
            {
                mMark += end;
                return since.Substring(0, end);
            }
            if (clock.Elapsed.TotalSeconds > seconds || mProcess.HasExited)
            {
                throw new TimeoutException("waited for " + string.Join(" + ", texts) + "; the player printed:\n" + Tail(since));
            }
            Send("screen");
            Thread.Sleep(1000);
        }
    }

    /// <summary>The screen as it is now.</summary>
    public string Screen()
    {
        Thread.Sleep(500);
        lock (mOutput) mMark = mOutput.Length;
        Send("screen");
        Thread.Sleep(1500);
        lock (mOutput) return mOutput.ToString(mMark, mOutput.Length - mMark);
    }

    /// <summary>A new player: consent, the onboarding with this name, then home.</summary>
    public HostPlayer SignUp(string name)
    {
        // The consent panel is the one shown once the loading panel is hidden.
        WaitFor("LoadingPanel(hidden)");
        Click("LoginScreenSet.OnContinueClicked");
        WaitFor("ProfileSet/InputField [type]");
        Send("type ProfileSet/InputField " + name);
        // Back only once the name is saved: the loading popup of the save ignores back.
        WaitFor("swrve: ChangeNameNew");
        WaitFor("sets: HomeSet > ProfileSet\n");
        Send("back");
        for (int i = 0; i < 3; i++)
        {
            WaitFor("TutorialSet.OnDismissClicked");
            Click("TutorialSet.OnDismissClicked");
        }
        WaitFor("swrve: OnboardingCompleteNew");
        WaitFor("sets: HomeSet\n");
        return this;
    }

    static string Tail(string text)
    {
        return text.Length > 4000 ? text.Substring(text.Length - 4000) : text;
    }

    public void Dispose()
    {
        try
        {
            if (!mProcess.HasExited) mProcess.Kill(true);
        }
        catch (InvalidOperationException)
        {
        }
        mProcess.Dispose();
    }
}
