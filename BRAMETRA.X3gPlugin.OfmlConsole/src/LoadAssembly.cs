/*
 * Resolves assemblies the runtime cannot find by serving them from one folder, which defaults to
 * the folder of the executing assembly. Load fits AppDomain.AssemblyResolve: it first reuses an
 * assembly already loaded under the same simple name, then tries <name>.dll in AssemblyFolder, and
 * otherwise returns null so resolution fails as usual.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public class LoadAssembly
    {
        public LoadAssembly()
            : this(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))
        {
        }

        public LoadAssembly(string assemblyFolder)
        {
            AssemblyFolder = assemblyFolder;
        }

        public string AssemblyFolder { get; set; }

        public Assembly Load(object sender, ResolveEventArgs args)
        {
            if (string.IsNullOrWhiteSpace(AssemblyFolder))
                return null;

            var assembly = GetAlreadyLoadedAssembly(new AssemblyName(args.Name).Name);
            if (assembly != null)
                return assembly;

            var assemblyFile = Path.Combine(AssemblyFolder, $@"{new AssemblyName(args.Name).Name}.dll");
            if (File.Exists(assemblyFile))
                return Assembly.LoadFrom(assemblyFile);

            return null;
        }

        private Assembly GetAlreadyLoadedAssembly(string assemblyName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
        }
    }

}
