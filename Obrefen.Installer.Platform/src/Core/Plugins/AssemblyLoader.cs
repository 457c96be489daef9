using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Obrefen.Installer.Platform.Core.Plugins
{
    /// <summary>
    /// Derives from MarshalByRefObject, so an instance made in another AppDomain is used through a
    /// proxy.
    /// </summary>
    [Serializable]
    public class AssemblyLoader : MarshalByRefObject
    {
        private Dictionary<string, string> assemblyNameToFileMappings = new Dictionary<string, string>();

        public AssemblyLoader()
        {
            // Every loader instance adds its own handler to its domain, and nothing shown removes
            // it.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyDirectoryResolve);
        }

        private Assembly AssemblyDirectoryResolve(object sender, ResolveEventArgs args)
        {
            string filename;

            // Resolution matches on the exact full display name, so a reference to a different
            // version or key is not resolved here.
            if (assemblyNameToFileMappings.TryGetValue(args.Name, out filename))
            {
                return Assembly.LoadFrom(filename);
            }

            return null;
        }

        public static AssemblyLoader GetAssemblyLoader()
        {
            return GetAssemblyLoader(AppDomain.CurrentDomain);
        }

        public static AssemblyLoader GetAssemblyLoader(AppDomain domain)
        {
            return (AssemblyLoader)domain.CreateInstanceAndUnwrap(typeof(AssemblyLoader).Assembly.FullName, typeof(AssemblyLoader).FullName);
        }

        /// <summary>
        /// Returns names rather than Type objects, so the results can cross AppDomain boundaries
        /// without loading types into the caller.
        /// </summary>
        public virtual IEnumerable<AssemblyLoaderType> Load<T>(String filename)
        {
            filename = Path.GetFullPath(filename);

            byte[] assemblyData = File.ReadAllBytes(filename);
            // Loading from bytes keeps the file unlocked. The loaded assembly has no location, so
            // its dependencies must come through the name-to-file map.
            Assembly assembly = AppDomain.CurrentDomain.Load(assemblyData);

            //Map the names of all other assemblies in the target directory to their files...
            foreach (String otherFile in Directory.EnumerateFiles(Path.GetDirectoryName(filename), "*.dll"))
            {
                try
                {
                    // Add throws on a name already mapped, for example on a second Load from the
                    // same folder, and that throw is swallowed. The first mapping wins. Files that
                    // are not assemblies are skipped the same way.
                    assemblyNameToFileMappings.Add(AssemblyName.GetAssemblyName(otherFile).FullName, otherFile);
                }
                catch { }
            }

            List<AssemblyLoaderType> assemblyLoaderTypes = new List<AssemblyLoaderType>();

            // GetTypes throws ReflectionTypeLoadException if any type's dependency cannot be
            // resolved.
            foreach (Type type in assembly.GetTypes())
            {
                // Only types that implement T directly or by inheritance match. When T is a class
                // rather than an interface, nothing matches.
                if (type.GetInterfaces().Contains(typeof(T)))
                {
                    assemblyLoaderTypes.Add(new AssemblyLoaderType()
                    {
                        AssemblyFullName = assembly.FullName,
                        TypeFullName = type.FullName
                    });
                }
            }

            return assemblyLoaderTypes;
        }
    }
}
