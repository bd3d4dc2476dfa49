using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace FSys
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class ProcessHelpers
    {
        /// <summary>
        /// The full path of the first file named <paramref name="name"/> in the folders of PATH, in
        /// their order; a rooted name is taken as it is. None when no such file exists.
        /// </summary>
        public static FSharpOption<string> tryFindInPath(string name)
        {
            string path = System.Environment.GetEnvironmentVariable("PATH") ?? "";
            foreach (string dir in path.Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries))
            {
                string candidate = Path.Combine(dir, name);
                if (File.Exists(candidate)) { return FSharpOption<string>.Some(Path.GetFullPath(candidate)); }
            }
            return null;
        }

        /// <summary>
        /// On Windows, whether the extension is one of PATHEXT; elsewhere, whether any execute bit is set.
        /// </summary>
        public static bool isExecutable(string path)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                string exts = System.Environment.GetEnvironmentVariable("PATHEXT") ?? ".COM;.EXE;.BAT;.CMD";
                return Array.Exists(exts.Split(';'), e => e.Length > 0 && string.Equals(e, Path.GetExtension(path), StringComparison.OrdinalIgnoreCase));
            }
            return (File.GetUnixFileMode(path) & (UnixFileMode.UserExecute | UnixFileMode.GroupExecute | UnixFileMode.OtherExecute)) != 0;
        }
    }
}
