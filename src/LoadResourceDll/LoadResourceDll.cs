/*
 * Adds an AssemblyResolve handler, one more on each call. When the runtime cannot find an
 * assembly, the handler looks for it among the executing assembly's embedded resources and loads
 * it from a byte copy in memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LoadResourceDll
{
    public static class LoadResourceDll
    {
        /// <summary>
        /// Resolves an assembly that is embedded as a resource of the exe, named "Name.dll".
        /// </summary>
        public static void RegistDLL()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                Assembly exe = Assembly.GetExecutingAssembly();
                string file = new AssemblyName(args.Name).Name + ".dll";
                // Matching is by suffix only. A request for Lib finds any resource name ending in
                // Lib.dll, and the first such name wins.
                string resource = exe.GetManifestResourceNames().FirstOrDefault(i => i.EndsWith(file));
                if (resource == null)
                {
                    // Null tells the runtime that this handler could not resolve the assembly.
                    return null;
                }
                using (Stream stream = exe.GetManifestResourceStream(resource))
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return Assembly.Load(memory.ToArray());
                }
            };
        }
    }
}
