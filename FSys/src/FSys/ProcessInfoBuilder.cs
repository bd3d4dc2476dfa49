/*
 * Builds a description of a process to launch through an F# computation expression. Yield starts
 * from a default record whose working directory is the current one, and each custom operation
 * returns a fresh ProcessInfo with one field replaced, appended or combined. Run then hands the
 * finished record to the function supplied at construction. ProcessInfo is an immutable record of
 * stream modes, exit callback, working directory, executable path, argument list and process mode.
 * The shared static emptyInfo supplies the defaults and must be initialised before Yield reads it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSys
{
    /// <summary>
    /// Fields are set once in the constructor and exposed only through getters, so every builder
    /// step copies all eight fields into a new instance to change one of them.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ProcessInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal InputStreamMode _stdin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal OutputStreamMode _stdout;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal OutputStreamMode _stderr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<int, Unit> _onExit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _workdir;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _file;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpList<string> _args;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ProcessMode _mode;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public InputStreamMode stdin
        {
            get
            {
                return _stdin;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public OutputStreamMode stdout
        {
            get
            {
                return _stdout;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public OutputStreamMode stderr
        {
            get
            {
                return _stderr;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpFunc<int, Unit> onExit
        {
            get
            {
                return _onExit;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public string workdir
        {
            get
            {
                return _workdir;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public string @file
        {
            get
            {
                return _file;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpList<string> args
        {
            get
            {
                return _args;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public ProcessMode mode
        {
            get
            {
                return _mode;
            }
        }

        /// <summary>
        /// Stores each argument as given without checks; null workdir and file are accepted, as
        /// emptyInfo itself uses them.
        /// </summary>
        public ProcessInfo(InputStreamMode stdin, OutputStreamMode stdout, OutputStreamMode stderr, FSharpFunc<int, Unit> onExit, string workdir, string @file, FSharpList<string> args, ProcessMode mode)
        {
            _stdin = stdin;
            _stdout = stdout;
            _stderr = stderr;
            _onExit = onExit;
            _workdir = workdir;
            _file = @file;
            _args = args;
            _mode = mode;
        }

        /// <summary>
        /// Uses F# %+A structured formatting, which prints the record together with its field
        /// names.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ProcessInfo, string>>(new PrintfFormat<FSharpFunc<ProcessInfo, string>, Unit, string, string, ProcessInfo>("%+A")).Invoke(this);
        }
    }

    /// <summary>
    /// The type parameter a is whatever the run function produces from the finished record, so the
    /// same operations serve any result type chosen when the builder is constructed.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class ProcessInfoBuilder<a>
    {
        /// <summary>
        /// Applied by Run as the final step; assigned only in the constructor.
        /// </summary>
        internal FSharpFunc<ProcessInfo, a> run;
        internal static ProcessInfo emptyInfo;
        internal static int staticInitState;
        public ProcessInfoBuilder(FSharpFunc<ProcessInfo, a> run)
        {
            this.run = run;
        }

        /// <summary>
        /// Defaults are all three streams ignored, an exit callback that does nothing, no workdir
        /// or file, no args and KillWithCurrent mode; staticInitState is set to 1 only after
        /// emptyInfo exists, marking it ready.
        /// </summary>
        static ProcessInfoBuilder()
        {
            emptyInfo = new ProcessInfo(InputStreamMode.Ignore, OutputStreamMode.Ignore, OutputStreamMode.Ignore, ExitCallbacks.DoNothing.Instance, null, null, FSharpList<string>.Empty, ProcessMode.KillWithCurrent);
            staticInitState = 1;
        }

        /// <summary>
        /// Checks the initialisation flag first so emptyInfo is never read before the static
        /// constructor has finished. The working directory comes from Environment.CurrentDirectory
        /// on each call rather than from emptyInfo, so a later change of current directory is seen
        /// by the next Yield.
        /// </summary>
        public ProcessInfo Yield(Unit _arg1)
        {
            if (staticInitState < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            }

            ProcessInfo empty = emptyInfo;
            return new ProcessInfo(empty._stdin, empty._stdout, empty._stderr, empty._onExit, System.Environment.CurrentDirectory, empty._file, empty._args, empty._mode);
        }

        [CustomOperation("file")]
        public ProcessInfo File(ProcessInfo info, string @file)
        {
            // A None result from the lookup is null, and the formatted failure then throws with
            // the name in %A form, for example could not locate executable: "foo". Unlike Command,
            // this path does not test isExecutable and keeps existing args.
            FSharpOption<string> found = ProcessHelpers.tryFindInPath(@file);
            if (found == null)
            {
                return PrintfModule.PrintFormatToStringThenFail<FSharpFunc<string, ProcessInfo>, ProcessInfo>(new PrintfFormat<FSharpFunc<string, ProcessInfo>, Unit, string, ProcessInfo, string>("could not locate executable: %A")).Invoke(@file);
            }
            else
            {
                return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, info._workdir, found.Value, info._args, info._mode);
            }
        }

        [CustomOperation("onexit")]
        public ProcessInfo OnExit(ProcessInfo info, FSharpFunc<int, Unit> callback)
        {
            // The new callback and the previous one are wrapped together in a Chained value, so
            // repeated onexit steps accumulate instead of replacing each other.
            FSharpFunc<int, Unit> previous = info._onExit;
            return new ProcessInfo(info._stdin, info._stdout, info._stderr, new ExitCallbacks.Chained(callback, previous), info._workdir, info._file, info._args, info._mode);
        }

        [CustomOperation("command")]
        public ProcessInfo Command(ProcessInfo info, string cmd)
        {
            // First treats the text as a program name; only a found and executable path is used
            // directly, keeping args added earlier.
            FSharpOption<string> found = ProcessHelpers.tryFindInPath(cmd);
            if (found != null)
            {
                if (ProcessHelpers.isExecutable(found.Value))
                {
                    return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, info._workdir, found.Value, info._args, info._mode);
                }
            }

            FSharpOption<string> shell;
            // Otherwise the text is run through the platform shell; on Windows file becomes
            // cmd.exe and args are replaced, so cmd "dir /b" gives args /C then dir /b and earlier
            // args are dropped. A shell that cannot be found throws.
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
            {
                shell = ProcessHelpers.tryFindInPath(@"cmd.exe");
                if (shell == null)
                {
                    throw (new System.Exception(@"could not locate cmd.exe"));
                }

                return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, info._workdir, shell.Value, FSharpList<string>.Cons(@"/C", FSharpList<string>.Cons(cmd, FSharpList<string>.Empty)), info._mode);
            }

            shell = ProcessHelpers.tryFindInPath(@"sh");
            if (shell == null)
            {
                throw (new System.Exception(@"could not locate sh"));
            }

            // On non-Windows the command text is passed to sh after "-c", so sh runs it as a
            // command line, and earlier args are likewise discarded.
            return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, info._workdir, shell.Value, FSharpList<string>.Cons(@"-c", FSharpList<string>.Cons(cmd, FSharpList<string>.Empty)), info._mode);
        }

        [CustomOperation("workdir")]
        public ProcessInfo WorkDir(ProcessInfo info, string path)
        {
            // Replaces the directory, including the one Yield took from the current directory; the
            // path is not checked here.
            return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, path, info._file, info._args, info._mode);
        }

        [CustomOperation("args")]
        public ProcessInfo Args<T0>(ProcessInfo info, T0 args) where T0 : IEnumerable<string>
        {
            // Turns the sequence into a list at this step and appends it after existing args, so
            // order across steps is kept: ["-a"] followed by args ["b"; "c"] gives ["-a"; "b";
            // "c"]. An empty sequence leaves args unchanged.
            return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, info._workdir, info._file, Operators.op_Append<string>(info._args, SeqModule.ToList<string>(args)), info._mode);
        }

        [CustomOperation("stdin")]
        public ProcessInfo Stdin(ProcessInfo info, IObservable<string> data)
        {
            // Wraps the observable in a Custom input mode and combines it with the current mode
            // through the type's * operator instead of replacing it.
            return new ProcessInfo(info._stdin * InputStreamMode.NewCustom(data), info._stdout, info._stderr, info._onExit, info._workdir, info._file, info._args, info._mode);
        }

        [CustomOperation("stdout")]
        public ProcessInfo Stdout(ProcessInfo info, OutputStreamMode mode)
        {
            // Combines the given mode with the current stdout mode via *; Stderr below does the
            // same for the error stream.
            return new ProcessInfo(info._stdin, info._stdout * mode, info._stderr, info._onExit, info._workdir, info._file, info._args, info._mode);
        }

        [CustomOperation("stderr")]
        public ProcessInfo Stderr(ProcessInfo info, OutputStreamMode mode)
        {
            return new ProcessInfo(info._stdin, info._stdout, info._stderr * mode, info._onExit, info._workdir, info._file, info._args, info._mode);
        }

        [CustomOperation("mode")]
        public ProcessInfo Mode(ProcessInfo info, ProcessMode mode)
        {
            // Replaces the process mode outright, unlike the stream operations, which combine.
            return new ProcessInfo(info._stdin, info._stdout, info._stderr, info._onExit, info._workdir, info._file, info._args, mode);
        }

        public a Run(ProcessInfo info)
        {
            // Final step of the expression: the assembled record goes to the function given at
            // construction, and its result is returned.
            return run.Invoke(info);
        }

    }
}
