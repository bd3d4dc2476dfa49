using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;

namespace FSys
{
    /// <summary>The launcher that runs a ProcessInfo, and the builder that hands its record to it.</summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class ProcessBuilder
    {
        /// <summary>
        /// Starts <c>info.file</c> with <c>info.args</c> in <c>info.workdir</c>, feeds stdin and routes
        /// stdout/stderr by their modes, and calls <c>info.onExit</c> with the exit code once the
        /// process has ended and its output has been read. A KillWithCurrent process is killed, with
        /// its children, when this process exits; a Detached one is left running.
        /// </summary>
        public static Process start(ProcessInfo info)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(info._file) { WorkingDirectory = info._workdir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string arg in info._args) { startInfo.ArgumentList.Add(arg); }
            Process process = new Process { StartInfo = startInfo };
            process.OutputDataReceived += lines(info._stdout);
            process.ErrorDataReceived += lines(info._stderr);
            EventHandler kill = (sender, e) => { if (!process.HasExited) { process.Kill(true); } };
            FSharpFunc<int, Unit> onExit = info._onExit;
            process.Start();
            if (info._mode.IsKillWithCurrent) { AppDomain.CurrentDomain.ProcessExit += kill; }
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Started after the reads begin, so it also waits for the end of stdout and stderr:
            // every line is handed on before onExit runs, even for a process that ends at once.
            process.WaitForExitAsync().ContinueWith(t =>
            {
                AppDomain.CurrentDomain.ProcessExit -= kill;
                onExit.Invoke(process.ExitCode);
            });
            if (info._stdin is InputStreamMode.Custom custom) { custom.item.Subscribe(new StdinWriter(process.StandardInput)); }
            else { process.StandardInput.Close(); }
            return process;
        }

        internal static DataReceivedEventHandler lines(OutputStreamMode mode)
        {
            // Ignore still reads the stream, so a chatty process never blocks on a full pipe.
            return (sender, e) => { if (e.Data != null && mode is OutputStreamMode.Custom custom) { custom.item.Invoke(e.Data); } };
        }

        /// <summary>The builder whose Run starts the process and returns it.</summary>
        public static ProcessInfoBuilder<Process> proc { get { return _proc; } }
        internal static readonly ProcessInfoBuilder<Process> _proc = new ProcessInfoBuilder<Process>(new StartClosure());

        [Serializable]
        internal sealed class StartClosure : FSharpFunc<ProcessInfo, Process>
        {
            public override Process Invoke(ProcessInfo info) { return start(info); }
        }

        internal sealed class StdinWriter : IObserver<string>
        {
            internal readonly StreamWriter stdin;
            internal StdinWriter(StreamWriter stdin) { this.stdin = stdin; }
            // A process that stopped reading its input (a broken pipe) drops the lines still fed to it.
            public void OnNext(string line) { lock (stdin) { try { stdin.WriteLine(line); } catch (IOException) { } } }
            public void OnCompleted() { lock (stdin) { try { stdin.Close(); } catch (IOException) { } } }
            public void OnError(Exception error) { OnCompleted(); }
        }
    }
}
