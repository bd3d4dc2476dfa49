/*
 * Turns the importer's command-line arguments into an ImportConfig and prints the usage text.
 * tryParse converts the argument array to an F# list and folds it, through the ParseArgsFunction
 * closure, into ApplyArguments, starting from the default config. ApplyArguments uses up one flag
 * (with its value, if it takes one) or one positional token per loop pass. Each pass builds a new
 * immutable ImportConfig with one field replaced. The finished config is then checked for an input
 * path and an output path. printHelp opens two nested report blocks through the UsageWriter and
 * OptionsWriter closures, writes one line per option and closes both blocks again.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using Jallador.Base;
using Microsoft.FSharp.Core;

#nullable enable

namespace Velvilio.Importer
{
    public static partial class ImportConfigModule
    {
        /// <summary>
        /// Each read returns the shared default from ImportConfigHelpers. tryParse starts its fold
        /// from this value, so any field that no flag sets keeps the default.
        /// </summary>
        public static ImportConfig empty { get { return global::Importer.Comparison.ImportConfigHelpers.DefaultConfig; } }

        /// <summary>
        /// Walks the list tail by tail in a loop rather than by recursion. Each pass tries the flag
        /// cases in a fixed order. The first case that matches builds a new ImportConfig with one
        /// field changed, drops the tokens it used and restarts the loop. An empty list ends the
        /// walk and returns the config built so far. A later flag overwrites an earlier one, so
        /// with two -s values the last one wins.
        /// </summary>
        internal static ImportConfig ApplyArguments(ImportConfig args, Microsoft.FSharp.Collections.FSharpList<string> l)
        {
            while (true)
            {
                Microsoft.FSharp.Collections.FSharpList<string> xs;
                Microsoft.FSharp.Core.FSharpOption<string> option;
                Microsoft.FSharp.Collections.FSharpList<string> xs2;
                Microsoft.FSharp.Core.FSharpOption<int> option2;
                // A non-null TailOrNull means the list is non-empty, because the F# empty list is
                // the only list whose tail is null.
                var tailOrNull = l.TailOrNull;
                if (tailOrNull != null)
                {
                    xs = l;
                    option = Helpers.tryGetFlag(xs.HeadOrDefault);
                    var tailOrNull2 = xs.TailOrNull;
                    // A non-null tailOrNull2.TailOrNull means a token follows the flag, so its
                    // value can be read. If that token is missing or is not an integer, the flag
                    // token falls through to the later cases and ends up in the positional
                    // handling at the bottom. Example: the tokens [flag s, "64", x] set BrickSize
                    // to 64, and the loop continues with [x].
                    if (option != null && option.Value == "s" && tailOrNull2.TailOrNull != null)
                    {
                        xs2 = tailOrNull2;
                        option2 = Helpers.ParseIntOption(xs2.HeadOrDefault);
                        if (option2 != null)
                        {
                            Microsoft.FSharp.Collections.FSharpList<string> tailOrNull3 = xs2.TailOrNull;
                            int value = option2.Value;
                            // Only BrickSize, the second constructor argument, changes. Every
                            // other field is copied from the current config.
                            var args2 = new ImportConfig(args.MipBase, value, args.BrickBorder, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, args.FilterNaN);
                            l = tailOrNull3;
                            args = args2;
                            continue;
                        }
                    }
                }
                var tailOrNull4 = l.TailOrNull;
                if (tailOrNull4 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs3 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option3 = Helpers.tryGetFlag(xs3.HeadOrDefault);
                    var tailOrNull5 = xs3.TailOrNull;
                    if (option3 != null && option3.Value == "e" && tailOrNull5.TailOrNull != null)
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> xs4 = tailOrNull5;
                        Microsoft.FSharp.Core.FSharpOption<int> option4 = Helpers.ParseIntOption(xs4.HeadOrDefault);
                        if (option4 != null)
                        {
                            Microsoft.FSharp.Collections.FSharpList<string> tailOrNull6 = xs4.TailOrNull;
                            int value2 = option4.Value;
                            // The level is stored wrapped in Some, so E stays None unless this
                            // flag is given.
                            var args3 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, args.InputFiles, args.OutputFile, args.CalcMinMax, Microsoft.FSharp.Core.FSharpOption<int>.Some(value2), args.FilterNaN);
                            l = tailOrNull6;
                            args = args3;
                            continue;
                        }
                    }
                }
                var tailOrNull7 = l.TailOrNull;
                if (tailOrNull7 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs5 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option5 = Helpers.tryGetFlag(xs5.HeadOrDefault);
                    // Flags without a value need only one token and use up just that token.
                    if (option5 != null && option5.Value == "filternan")
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull9 = xs5.TailOrNull;
                        var value3 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, true);
                        l = tailOrNull9;
                        args = value3;
                        continue;
                    }
                }
                var tailOrNull10 = l.TailOrNull;
                if (tailOrNull10 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs6 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option6 = Helpers.tryGetFlag(xs6.HeadOrDefault);
                    // filternan+ sets FilterNaN to true, the same as filternan.
                    if (option6 != null && option6.Value == "filternan+")
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull12 = xs6.TailOrNull;
                        var value4 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, true);
                        l = tailOrNull12;
                        args = value4;
                        continue;
                    }
                }
                var tailOrNull13 = l.TailOrNull;
                if (tailOrNull13 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs7 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option7 = Helpers.tryGetFlag(xs7.HeadOrDefault);
                    // filternan- is the only case that sets FilterNaN to false.
                    if (option7 != null && option7.Value == "filternan-")
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull15 = xs7.TailOrNull;
                        var value5 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, false);
                        l = tailOrNull15;
                        args = value5;
                        continue;
                    }
                }
                var tailOrNull16 = l.TailOrNull;
                if (tailOrNull16 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs8 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option8 = Helpers.tryGetFlag(xs8.HeadOrDefault);
                    // minmax sets CalcMinMax to true. No case here sets it back to false.
                    if (option8 != null && option8.Value == "minmax")
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull18 = xs8.TailOrNull;
                        var value6 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, args.InputFiles, args.OutputFile, true, args.E, args.FilterNaN);
                        l = tailOrNull18;
                        args = value6;
                        continue;
                    }
                }
                var tailOrNull19 = l.TailOrNull;
                if (tailOrNull19 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs9 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option9 = Helpers.tryGetFlag(xs9.HeadOrDefault);
                    var tailOrNull20 = xs9.TailOrNull;
                    if (option9 != null && option9.Value == "b" && tailOrNull20.TailOrNull != null)
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> xs10 = tailOrNull20;
                        Microsoft.FSharp.Core.FSharpOption<int> option10 = Helpers.ParseIntOption(xs10.HeadOrDefault);
                        if (option10 != null)
                        {
                            Microsoft.FSharp.Collections.FSharpList<string> tailOrNull21 = xs10.TailOrNull;
                            // The integer after b replaces the first constructor field, MipBase.
                            // BrickBorder is copied unchanged.
                            var value7 = new ImportConfig(option10.Value, args.BrickSize, args.BrickBorder, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, args.FilterNaN);
                            l = tailOrNull21;
                            args = value7;
                            continue;
                        }
                    }
                }
                var tailOrNull22 = l.TailOrNull;
                if (tailOrNull22 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs11 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option11 = Helpers.tryGetFlag(xs11.HeadOrDefault);
                    if (option11 != null && option11.Value == "c+")
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull24 = xs11.TailOrNull;
                        // c+ and c- write true or false into the third constructor field,
                        // BrickBorder.
                        var value8 = new ImportConfig(args.MipBase, args.BrickSize, true, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, args.FilterNaN);
                        l = tailOrNull24;
                        args = value8;
                        continue;
                    }
                }
                var tailOrNull25 = l.TailOrNull;
                if (tailOrNull25 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs12 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option12 = Helpers.tryGetFlag(xs12.HeadOrDefault);
                    if (option12 != null && option12.Value == "c-")
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull27 = xs12.TailOrNull;
                        var value9 = new ImportConfig(args.MipBase, args.BrickSize, false, args.InputFiles, args.OutputFile, args.CalcMinMax, args.E, args.FilterNaN);
                        l = tailOrNull27;
                        args = value9;
                        continue;
                    }
                }
                var tailOrNull28 = l.TailOrNull;
                if (tailOrNull28 != null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> xs13 = l;
                    Microsoft.FSharp.Core.FSharpOption<string> option13 = Helpers.tryGetFlag(xs13.HeadOrDefault);
                    var tailOrNull29 = xs13.TailOrNull;
                    // The next token is taken as the output path without any parsing, so any
                    // string becomes OutputFile, even one that looks like a flag.
                    if (option13 != null && option13.Value == "o" && tailOrNull29.TailOrNull != null)
                    {
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull30 = tailOrNull29;
                        Microsoft.FSharp.Collections.FSharpList<string> tailOrNull31 = tailOrNull30.TailOrNull;
                        string headOrDefault = tailOrNull30.HeadOrDefault;
                        var value10 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, args.InputFiles, headOrDefault, args.CalcMinMax, args.E, args.FilterNaN);
                        l = tailOrNull31;
                        args = value10;
                        continue;
                    }
                }
                var tailOrNull32 = l.TailOrNull;
                // This point is reached only when no flag case matched. An empty list here ends
                // the parse and returns the config.
                if (tailOrNull32 == null)
                {
                    return args;
                }
                Microsoft.FSharp.Collections.FSharpList<string> xs14 = l;
                // While InputFiles is still null, the first token that no flag uses becomes
                // InputFiles. Any later such token leaves the config unchanged and is only logged
                // as a warning. Example: [a, b] with no flags sets InputFiles to a and warns about
                // b.
                if (args.InputFiles == null)
                {
                    Microsoft.FSharp.Collections.FSharpList<string> tailOrNull33 = xs14.TailOrNull;
                    string headOrDefault2 = xs14.HeadOrDefault;
                    var value11 = new ImportConfig(args.MipBase, args.BrickSize, args.BrickBorder, headOrDefault2, args.OutputFile, args.CalcMinMax, args.E, args.FilterNaN);
                    l = tailOrNull33;
                    args = value11;
                }
                else
                {
                    Microsoft.FSharp.Collections.FSharpList<string> tailOrNull34 = xs14.TailOrNull;
                    string headOrDefault3 = xs14.HeadOrDefault;
                    // %A formats the token with F#'s structured printing, so the string appears in
                    // quotes. Log.WriteWarn receives the finished text.
                    var format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, string>("unknown argument: %A");
                    Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(Log.WriteWarn, format).Invoke(headOrDefault3);
                    var args4 = args;
                    l = tailOrNull34;
                    args = args4;
                }
            }
        }

        internal static partial class Helpers
        {
            /// <summary>
            /// Wraps int.TryParse. A parsable integer gives Some(value). Anything else, null
            /// included, gives None, which F# represents as null.
            /// </summary>
            internal static Microsoft.FSharp.Core.FSharpOption<int> ParseIntOption(string s)
            {
                bool flag = int.TryParse(s, out var result);
                if (flag)
                {
                    int value = result;
                    return Microsoft.FSharp.Core.FSharpOption<int>.Some(value);
                }
                return null;
            }
        }

        /// <summary>
        /// Folds the whole argument array, starting from the default config, and then validates the
        /// result. A missing or whitespace-only input path is checked before a missing output path,
        /// so only the first problem is returned. Example: a lone token in which tryGetFlag finds
        /// no flag sets InputFiles and leaves OutputFile unset, which gives "no store-path given".
        /// </summary>
        public static Jallador.Base.Prelude.Error<ImportConfig> tryParse(string[] args)
        {
            Microsoft.FSharp.Core.FSharpFunc<ImportConfig, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<string>, ImportConfig>> folder = ParseArgsFunction.Instance;
            var l = Microsoft.FSharp.Collections.ArrayModule.ToList(args);
            // Applying the two-argument closure one argument at a time goes through F#'s curried
            // application and ends in ApplyArguments(empty, l).
            var config = folder.Invoke(empty).Invoke(l);
            if (string.IsNullOrWhiteSpace(config.InputFiles)) return Jallador.Base.Prelude.Error<ImportConfig>.NewError("no input file/folder");
            if (string.IsNullOrWhiteSpace(config.OutputFile)) return Jallador.Base.Prelude.Error<ImportConfig>.NewError("no store-path given");
            return Jallador.Base.Prelude.Error<ImportConfig>.NewSuccess(config);
        }

        /// <summary>
        /// The usage line and the "options" heading go through Report.Begin, which opens a nested
        /// block each time. The option lines are written inside those blocks through Log.WriteLine.
        /// The two Report.End calls at the end match the two Begin calls.
        /// </summary>
        public static void printHelp()
        {
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(UsageWriter.Instance, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("usage: importer <inputFile|Folder> -o <outputFile> [options]"));
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(OptionsWriter.Instance, new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("options"));
            var format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("-s <brickSize>    ... sets the brick size (default 128)");
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(Log.WriteLine, format);
            format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("-b <border>       ... sets the border size (default 2)");
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(Log.WriteLine, format);
            format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("-c(+|-)           ... enables/disables compression");
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(Log.WriteLine, format);
            format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("-e <level>        ... save raw file with mip size (0=full;1=half,...)");
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(Log.WriteLine, format);
            format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("-minmax           ... compute minmax statistics");
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(Log.WriteLine, format);
            format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>("-filternan(+|-)   ... filter nan values (hardcoded zero atm), default is on.");
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Unit, Unit>(Log.WriteLine, format);
            Report.End();
            Report.End();
        }

        /// <summary>
        /// Singleton closure that exposes ApplyArguments as an F# two-argument function value, so
        /// tryParse can apply it curried.
        /// </summary>
        [Serializable]
        internal sealed class ParseArgsFunction : OptimizedClosures.FSharpFunc<ImportConfig, Microsoft.FSharp.Collections.FSharpList<string>, ImportConfig>
        {
            [DebuggerNonUserCode]
            internal ParseArgsFunction()
            {
            }

            public override ImportConfig Invoke(ImportConfig args, Microsoft.FSharp.Collections.FSharpList<string> l)
            {
                return ApplyArguments(args, l);
            }
            internal static readonly ParseArgsFunction Instance = new ParseArgsFunction();
        }

        /// <summary>
        /// Callback for PrintFormatToStringThen. It receives the formatted usage line and opens a
        /// report block with it. It returns null, which is the F# unit value.
        /// </summary>
        [Serializable]
        internal sealed class UsageWriter : FSharpFunc<string, Unit>
        {
            [DebuggerNonUserCode]
            internal UsageWriter()
            {
            }

            public override Unit Invoke(string str)
            {
                Report.Begin("{0}", new object[]{str});
                return null;
            }
            internal static readonly UsageWriter Instance = new UsageWriter();
        }

        /// <summary>
        /// Works like UsageWriter, for the options heading. The block it opens is the inner one,
        /// which printHelp's first Report.End closes.
        /// </summary>
        [Serializable]
        internal sealed class OptionsWriter : FSharpFunc<string, Unit>
        {
            [DebuggerNonUserCode]
            internal OptionsWriter()
            {
            }

            public override Unit Invoke(string str)
            {
                Report.Begin("{0}", new object[]{str});
                return null;
            }
            internal static readonly OptionsWriter Instance = new OptionsWriter();
        }
    }
}
