/*
 * Exercises the process builder from C#: each test nests builder calls around an empty ProcessInfo
 * from Yield(null), and Run adds list-filling stdout and stderr modes and an exit callback, starts
 * the process and waits for the exit code. Lines supplies fixed stdin text. Alive and StartupHook
 * let one test check which started processes outlive the process that started them. The tests rely
 * on ls, cat, head, tr, sleep, a shell for command lines and /proc, so they need a Linux-like
 * host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FSys;
using Microsoft.FSharp.Core;
using Xunit;

public class FSysTests
{
    /// <summary>
    /// Each builder call takes a ProcessInfo and returns one with a setting added, so nested calls
    /// apply from the innermost outwards.
    /// </summary>
    static readonly ProcessInfoBuilder<Process> b = ProcessBuilder.proc;

    // Sends its lines to each subscriber at once, then completes.
    sealed class Lines : IObservable<string>
    {
        readonly string[] lines;
        public Lines(params string[] lines) { this.lines = lines; }
        public IDisposable Subscribe(IObserver<string> o) { foreach (var l in lines) { o.OnNext(l); } o.OnCompleted(); return null; }
    }

    /// <summary>
    /// The lock keeps the list whole if stdout and stderr lines are handed on from separate
    /// threads; the tag lets one list show which of two modes received a line.
    /// </summary>
    static OutputStreamMode Into(List<string> lines, string tag = "") => OutputStreamMode.NewCustom(FuncConvert.FromAction<string>(l => { lock (lines) { lines.Add(tag + l); } }));

    // Runs the process with stdout and stderr captured and waits for onexit.
    static (List<string> stdout, List<string> stderr, int code) Run(ProcessInfo info)
    {
        var stdout = new List<string>();
        var stderr = new List<string>();
        var exit = new TaskCompletionSource<int>();
        // OnExit is added last, after both output modes, and Run then waits on the exit code it
        // sets for up to 10 seconds.
        info = b.OnExit(b.Stderr(b.Stdout(info, Into(stdout)), Into(stderr)), FuncConvert.FromAction<int>(c => exit.SetResult(c)));
        b.Run(info);
        Assert.True(exit.Task.Wait(10000));
        return (stdout, stderr, exit.Task.Result);
    }

    [Fact]
    public void FSysFileOnPathRunsWithArgsInWorkdir()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "x.txt"), "");
        // The arguments of the two Args calls accumulate, so ls gets "-1 x.txt" and prints the one
        // name; File has already turned "ls" into a rooted path found on PATH.
        var info = b.WorkDir(b.Args(b.Args(b.File(b.Yield(null), "ls"), new[] { "-1" }), new[] { "x.txt" }), dir);
        Assert.True(Path.IsPathRooted(info.file));
        var (stdout, stderr, code) = Run(info);
        Assert.Equal(new[] { "x.txt" }, stdout);
        Assert.Equal(0, code);
    }

    [Fact]
    public void FSysCommandRunsAShellLineOrAnExecutableDirectly()
    {
        // A text with a pipe runs as a shell line, so tr upper-cases echo's output.
        Assert.Equal(new[] { "HI" }, Run(b.Command(b.Yield(null), "echo hi | tr a-z A-Z")).stdout);
        // An executable on PATH runs directly and keeps the args given before it.
        var direct = b.Command(b.Args(b.Yield(null), new[] { "a", "b" }), "echo");
        Assert.Equal(new[] { "a b" }, Run(direct).stdout);
    }

    [Fact]
    public void FSysStdinFeedsAndModesRouteStdoutAndStderr()
    {
        // Two stdin feeds are merged; two stdout modes both get every line, in the order added.
        var info = b.Stdin(b.Stdin(b.Command(b.Yield(null), "cat; echo oops >&2"), new Lines("a", "b")), new Lines("c"));
        // Both tagged modes write into seen, so its order shows each line reaching mode 1 and then
        // mode 2 before the next line.
        var seen = new List<string>();
        info = b.Stdout(info, Into(seen, "1:"));
        info = b.Stdout(info, Into(seen, "2:"));
        var (stdout, stderr, code) = Run(info);
        Assert.Equal(new[] { "a", "b", "c" }, stdout);
        Assert.Equal(new[] { "1:a", "2:a", "1:b", "2:b", "1:c", "2:c" }, seen);
        Assert.Equal(new[] { "oops" }, stderr);
    }

    [Fact]
    public void FSysStdinLinesForAProcessThatStoppedReadingAreDropped()
    {
        var many = new Lines(Enumerable.Range(0, 100000).Select(i => "line " + i).ToArray());
        var (stdout, stderr, code) = Run(b.Stdin(b.Args(b.File(b.Yield(null), "head"), new[] { "-n", "1" }), many));
        Assert.Equal(new[] { "line 0" }, stdout);
        Assert.Equal(0, code);
    }

    [Fact]
    public void FSysOnExitCallbacksAllGetTheExitCodeInOrder()
    {
        var calls = new List<string>();
        // onexit waits for the last output line, even one handed on slowly.
        var slow = OutputStreamMode.NewCustom(FuncConvert.FromAction<string>(l => { System.Threading.Thread.Sleep(300); calls.Add("out " + l); }));
        var info = b.Stdout(b.Command(b.Yield(null), "echo a; exit 3"), slow);
        info = b.OnExit(info, FuncConvert.FromAction<int>(c => calls.Add("first " + c)));
        info = b.OnExit(info, FuncConvert.FromAction<int>(c => calls.Add("second " + c)));
        Assert.Equal(3, Run(info).code);
        Assert.Equal(new[] { "out a", "first 3", "second 3" }, calls);
    }

    [Fact]
    public void FSysFileNotOnPathFails()
    {
        // File fails as soon as it is called, before anything runs, and the message quotes the
        // name.
        var e = Assert.ThrowsAny<Exception>(() => b.File(b.Yield(null), "no-such-tool-here"));
        Assert.Equal("could not locate executable: \"no-such-tool-here\"", e.Message);
    }

    /// <summary>
    /// /proc/&lt;pid&gt;/stat holds the command name in parentheses and then the state letter, so Z
    /// marks a zombie, counted as not alive; a pid with no /proc entry throws an IOException and is
    /// also not alive.
    /// </summary>
    static bool Alive(int pid)
    {
        try { return !File.ReadAllText($"/proc/{pid}/stat").Contains(") Z "); }
        catch (IOException) { return false; }
    }

    [Fact]
    public void FSysKillWithCurrentEndsWithThisProcessDetachedDoesNot()
    {
        // A second process (this assembly run with the StartupHook below) starts one sleep in each mode and ends.
        var dll = typeof(FSysTests).Assembly.Location;
        // The child prints one pid per line; pids[0] belongs to the KillWithCurrent sleep because
        // StartupHook starts that mode first.
        var (stdout, stderr, code) = Run(b.Command(b.Yield(null), $"FSYS_LIFETIME_TEST=1 DOTNET_STARTUP_HOOKS='{dll}' dotnet '{dll}'"));
        Assert.True(code == 0, string.Join("\n", stderr));
        var pids = stdout.Select(int.Parse).ToArray();
        // The first sleep gets up to 50 polls 100 ms apart, about 5 seconds, to end after the
        // child exits.
        for (int i = 0; i < 50 && Alive(pids[0]); i++) { System.Threading.Thread.Sleep(100); }
        try
        {
            Assert.False(Alive(pids[0]));
            Assert.True(Alive(pids[1]));
        }
        finally { Process.GetProcessById(pids[1]).Kill(); }
    }
}

// Startup hook of the second process in FSysKillWithCurrentEndsWithThisProcessDetachedDoesNot.
internal class StartupHook
{
    public static void Initialize()
    {
        // The runtime calls this static Initialize for an assembly named in DOTNET_STARTUP_HOOKS;
        // without FSYS_LIFETIME_TEST it returns at once.
        if (Environment.GetEnvironmentVariable("FSYS_LIFETIME_TEST") == null) { return; }
        var b = ProcessBuilder.proc;
        foreach (var mode in new[] { ProcessMode.KillWithCurrent, ProcessMode.Detached })
        {
            // Run returns the started process, and its Id is printed for the parent to parse.
            Console.WriteLine(b.Run(b.Mode(b.Args(b.File(b.Yield(null), "sleep"), new[] { "30" }), mode)).Id);
        }
    }
}
