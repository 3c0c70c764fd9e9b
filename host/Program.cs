// The host example: does the engine's part for one player. It makes the boot object, runs frames
// about 30 times a second and turns commands read from standard input into taps.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SetBase = MfUnity.UI.Set.Set;

/// <summary>
/// Acts as the engine for one player: it advances frames on a fixed step, reads one queued command
/// per frame and replays it as a call on the open sets, printing results and errors to standard
/// output.
/// </summary>
static class Program
{
    /// <summary>
    /// Both the engine's time step and the wall-clock pacing use this, so game time and real time
    /// advance together at about 33.3 ms a frame.
    /// </summary>
    const float kFrame = 1 / 30f;
    /// <summary>
    /// The reader thread writes to this queue and the frame loop reads from it, which is why it is
    /// a concurrent queue.
    /// </summary>
    static readonly ConcurrentQueue<string> Input = new ConcurrentQueue<string>();
    /// <summary>
    /// This is set only after the last line has been queued, so a true value means nothing more
    /// will ever arrive.
    /// </summary>
    static volatile bool InputEnded;

    static int Main(string[] args)
    {
        int d = Array.IndexOf(args, "--data");
        // The d + 1 check rejects a "--data" that has no directory after it.
        if (d < 0 || d + 1 >= args.Length || string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PSYCH_SERVER")))
        {
            Console.Error.WriteLine("usage: PSYCH_SERVER=http://127.0.0.1:5080 dotnet run --project host -- --data DIR");
            return 2;
        }
        Application.persistentDataPath = Path.GetFullPath(args[d + 1]);
        Directory.CreateDirectory(Application.persistentDataPath);

        // The thread is a background thread so that a ReadLine still blocked on input cannot keep
        // the process alive once Main returns.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) Input.Enqueue(line);
            InputEnded = true;
        }) { IsBackground = true }.Start();

        // Unity's bool conversion makes the loop condition false once this component is destroyed,
        // which ends the loop.
        App app = new GameObject("App").AddComponent<App>();
        float waitUntil = 0f;
        var clock = Stopwatch.StartNew();
        // Until quit, App.Quit, or the end of input once every command before it has run.
        for (long frame = 1; app; frame++)
        {
            EngineLoop.Frame(kFrame);
            // This compares against game time, so a "wait" counts the frames' kFrame steps, not
            // real seconds.
            if (Time.time >= waitUntil)
            {
                // The flag is read before the dequeue: if it was already true and the queue is
                // then empty, every line has been taken, so no last command is lost.
                bool ended = InputEnded;
                string line;
                if (Input.TryDequeue(out line))
                {
                    if (!Run(line.Trim(), ref waitUntil)) break;
                }
                else if (ended) break;
            }
            // On frame 30 the target is 1000 ms; with 950 elapsed the loop sleeps 50 ms, and when
            // it is behind it skips the sleep to catch up.
            long ahead = (long)(frame * kFrame * 1000) - clock.ElapsedMilliseconds;
            if (ahead > 0) Thread.Sleep((int)ahead);
        }
        return 0;
    }

    /// <summary>One command; false to quit.</summary>
    static bool Run(string line, ref float waitUntil)
    {
        // Blank lines and lines starting with # are skipped without being echoed.
        if (line.Length == 0 || line.StartsWith("#")) return true;
        Console.WriteLine("> " + line);
        string[] parts = line.Split(new[] { ' ' }, 2);
        string rest = parts.Length > 1 ? parts[1].Trim() : null;
        try
        {
            switch (parts[0])
            {
                case "screen": ShowScreen(); break;
                case "click": Click(rest); break;
                case "type": TypeText(rest); break;
                case "back": App.Inst.OnDeviceBack(); break;
                // The argument is in seconds and is parsed with the invariant culture, so
                // "minimize 2.5" always uses a dot; a missing argument throws and is reported
                // below.
                case "minimize": EngineLoop.Minimize(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
                case "wait": waitUntil = Time.time + float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture); break;
                case "quit": return false;
                default: Console.WriteLine("error: unknown command " + parts[0]); break;
            }
        }
        catch (Exception e)
        {
            // Commands run through MethodInfo.Invoke get their exceptions wrapped, so the inner
            // one is printed to show the game's own error.
            Console.WriteLine("error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
        }
        return true;
    }

    static void ShowScreen()
    {
        var stack = App.Inst.SetManager.SetStack.Where(s => s).ToList();
        Console.WriteLine("sets: " + string.Join(" > ", stack.Select(s => s.GetType().Name)));
        // Printing starts at the topmost set that is not a Popup, so the popups above it show too;
        // when every set is a Popup the index is -1 and Math.Max starts at 0.
        int from = stack.FindLastIndex(s => !(s is Popup));
        foreach (SetBase set in stack.Skip(Math.Max(from, 0)))
        {
            Console.WriteLine("[" + set.GetType().Name + "]");
            Console.WriteLine("  objects: " + string.Join(" ", Children(set.transform).Select(c => c.name + (c.gameObject.activeSelf ? "" : "(hidden)"))));
            var components = set.GetComponentsInChildren<Component>().ToLookup(c => c.gameObject);
            foreach (var node in Walk(set.gameObject, set.gameObject.name))
            {
                foreach (Component c in components[node.Item1])
                {
                    if (c is Text text) Console.WriteLine("  " + node.Item2 + " \"" + text.text + "\"");
                    else if (c is NativeEditBox box) Console.WriteLine("  " + node.Item2 + " [type] \"" + box.Text + "\"");
                    foreach (MethodInfo m in Buttons(c))
                    {
                        var p = m.GetParameters();
                        // This prints path.Method or path.Method(Type), the same form that Click
                        // parses back.
                        Console.WriteLine("  " + node.Item2 + "." + m.Name + (p.Length == 1 ? "(" + p[0].ParameterType.Name + ")" : ""));
                    }
                }
            }
        }
    }

    /// <summary>The public On… methods the game's own classes declare: what a button can be wired to.</summary>
    static IEnumerable<MethodInfo> Buttons(Component c)
    {
        // The filter keeps names like OnPlay, with at most one parameter, and drops any method
        // whose first declaration is outside the game's assembly, such as an override of an engine
        // virtual.
        return c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(m => m.Name.StartsWith("On") && m.Name.Length > 2 && char.IsUpper(m.Name[2]) && m.GetParameters().Length <= 1
                        && m.GetBaseDefinition().DeclaringType.Assembly == typeof(App).Assembly);
    }

    static IEnumerable<Transform> Children(Transform t)
    {
        for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
    }

    /// <summary>Active objects under root with their paths; a repeated sibling name gets #2, #3….</summary>
    static IEnumerable<Tuple<GameObject, string>> Walk(GameObject root, string path)
    {
        // An inactive object hides its whole subtree, so hidden parts are neither printed nor
        // found by Find.
        if (!root.activeInHierarchy) yield break;
        yield return Tuple.Create(root, path);
        var seen = new Dictionary<string, int>();
        foreach (Transform child in Children(root.transform).ToList())
        {
            int n;
            // Siblings A, A, B get the paths A, A#2 and B, which keeps every path unique within a
            // set.
            seen[child.name] = n = seen.TryGetValue(child.name, out n) ? n + 1 : 1;
            foreach (var node in Walk(child.gameObject, path + "/" + child.name + (n > 1 ? "#" + n : ""))) yield return node;
        }
    }

    /// <summary>The active object at path under the open sets, topmost set first.</summary>
    static GameObject Find(string path)
    {
        // The topmost set is searched first, so a path found in two sets resolves to the upper
        // one; destroyed sets are skipped.
        foreach (SetBase set in App.Inst.SetManager.SetStack.Reverse())
            if (set)
                foreach (var node in Walk(set.gameObject, set.gameObject.name))
                    if (node.Item2 == path) return node.Item1;
        return null;
    }

    static void Click(string rest)
    {
        string[] parts = rest.Split(new[] { ' ' }, 2);
        string arg = parts.Length > 1 ? parts[1] : null;
        // The method name is taken after the last dot, as in "HomeSet/Panel.OnPlay". Input with no
        // dot finds no object and reports an error.
        int dot = parts[0].LastIndexOf('.');
        GameObject go = dot > 0 ? Find(parts[0].Substring(0, dot)) : null;
        string name = parts[0].Substring(dot + 1);
        // Only components on the object itself are searched, and the first one with a matching
        // method wins.
        var target = go == null ? null : go.GetComponents().SelectMany(c => Buttons(c).Where(m => m.Name == name).Select(m => Tuple.Create(c, m))).FirstOrDefault();
        if (target == null)
        {
            Console.WriteLine("error: no " + parts[0] + " on the open sets");
            return;
        }
        var p = target.Item2.GetParameters();
        object[] values = p.Length == 0 ? new object[0] : new[] { Argument(p[0].ParameterType, arg, go) };
        target.Item2.Invoke(target.Item1, values);
    }

    static object Argument(Type type, string arg, GameObject go)
    {
        if (type == typeof(PointerEventData)) return new PointerEventData(null);
        if (type == typeof(string)) return arg ?? "";
        // A bool parameter with no argument gets true; otherwise the text goes through bool.Parse.
        if (type == typeof(bool)) return arg == null || bool.Parse(arg);
        if (typeof(Component).IsAssignableFrom(type))
        {
            // A component argument: the one at the path given as arg, or else on the clicked object.
            GameObject at = arg != null ? Find(arg) : go;
            // Without an argument this returns the first component of the parameter's type on the
            // clicked object itself, or null when there is none.
            return at == null ? null : at.GetComponents().FirstOrDefault(type.IsInstanceOfType);
        }
        if (type.IsEnum) return Enum.Parse(type, arg);
        // Any other type is converted from text with the invariant culture, so "3" becomes an int
        // 3.
        return Convert.ChangeType(arg, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    static void TypeText(string rest)
    {
        // Everything after the path, spaces included, is typed; with no text an empty string is
        // typed.
        string[] parts = rest.Split(new[] { ' ' }, 2);
        GameObject go = Find(parts[0]);
        NativeEditBox box = go == null ? null : go.GetComponent<NativeEditBox>();
        if (box == null) Console.WriteLine("error: no text box at " + parts[0]);
        else box.Type(parts.Length > 1 ? parts[1] : "");
    }

    static IEnumerable<Component> GetComponents(this GameObject go)
    {
        // This returns only the components on the object itself, including those on inactive
        // objects.
        return go.GetComponentsInChildren<Component>(true).Where(c => c.gameObject == go);
    }
}
