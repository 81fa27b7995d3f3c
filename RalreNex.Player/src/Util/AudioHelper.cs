using System;
using System.IO;
using System.Reflection;

namespace RalreNex.Player.Util
{
    public static class AudioHelper
    {
        /// <summary>
        /// Finds the StreamCoders codec assemblies, which sit beside the program in a folder of
        /// their own for each processor width (StreamCoders\x86, StreamCoders\x64). Null for
        /// any other assembly, or when the file is not there.
        /// </summary>
        public static Assembly StreamCodersDllResolver(ResolveEventArgs args)
        {
            string name = new AssemblyName(args.Name).Name;
            if (!name.StartsWith("StreamCoders", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamCoders", Environment.Is64BitProcess ? "x64" : "x86", name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }
    }
}
