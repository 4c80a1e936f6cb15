/*
 * Collects version-resource details about the host planner executable and about this plugin's own
 * assembly. GetDetails builds one shared instance on its first call; the constructor finds the
 * planner executable, copies its company, product, edition, folders and versions, then builds the
 * nested OfmlConsoleDetails from the executing assembly. Values are read once and never refreshed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using static BRAMETRA.X3gPlugin.OfmlConsole.Planner.Libs.CfApi;
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public class PlannerAppDetails
    {
        private const string _PlannerExe = @"planner.exe";
        private const string _PlannerMeExe = @"planner_me.exe";
        private const string _PlannerProExe = @"planner_pro.exe";
        
        /// <summary>
        /// Created lazily by GetDetails and kept in this static field for the life of the process.
        /// </summary>
        private static PlannerAppDetails _PlannerAppDetails = null;

        /// <summary>
        /// The default 0.0 stays when the version strings are missing or do not parse.
        /// </summary>
        public Version Version { get; private set; } = new Version();
        public Version BuildVersion { get; private set; } = new Version();

        private PlannerAppDetails()
        {
            DeterminePlannerAppDetails();
            OfmlConsole = new OfmlConsoleDetails();
        }

        public string Company { get; private set; }
        public string Product { get; private set; }
        public string Edition { get; private set; }
        public string Root { get; private set; }
        public string Location { get; private set; }
        public string ExeFile { get; private set; }

        public OfmlConsoleDetails OfmlConsole { get; }

        public static PlannerAppDetails GetDetails()
        {
            if (_PlannerAppDetails == null)
                _PlannerAppDetails = new PlannerAppDetails();

            return _PlannerAppDetails;
        }

        private void DeterminePlannerAppDetails()
        {
            // When no planner executable is found, all string properties stay null and both
            // versions stay 0.0.
            if (!DeterminePlannerExecutable(out var plannerExecutable, out var edition))
                return;

            try
            {
                // Any exception in this block is swallowed, leaving the properties assigned so far
                // and the rest at their defaults.
                var fileVersionInfo = FileVersionInfo.GetVersionInfo(plannerExecutable);

                Company = fileVersionInfo.CompanyName;
                Product = fileVersionInfo.ProductName;
                Edition = edition;
                Location = Path.GetDirectoryName(fileVersionInfo.FileName);
                ExeFile = Path.GetFileName(fileVersionInfo.FileName);
                // Root is the parent of the executable's folder, e.g.
                // C:\Apps\Planner\bin\planner.exe gives Location C:\Apps\Planner\bin and Root
                // C:\Apps\Planner.
                Root = Directory.GetParent(Location).FullName;

                // ProductVersion fills Version and FileVersion fills BuildVersion; each is parsed
                // on its own, so one can succeed while the other stays 0.0.
                if (Version.TryParse(fileVersionInfo.ProductVersion, out var productVersion))
                    Version = productVersion;
                if (Version.TryParse(fileVersionInfo.FileVersion, out var fileVersion))
                    BuildVersion = fileVersion;
            }
            catch (Exception) { }
        }

        private bool DeterminePlannerExecutable(out string plannerExecutable, out string edition)
        {
            // Probes the folder of the assembly that defines the Plugin base type in the order
            // Pro, ME, Standard; the first file found wins, so a folder with both planner.exe and
            // planner_pro.exe reports Pro.
            var localPluginDir = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Plugin)).Location);

            if (File.Exists(Path.Combine(localPluginDir, _PlannerProExe)))
            {
                plannerExecutable = Path.Combine(localPluginDir, _PlannerProExe);
                edition = "Pro";
                return true;
            }

            if (File.Exists(Path.Combine(localPluginDir, _PlannerMeExe)))
            {
                plannerExecutable = Path.Combine(localPluginDir, _PlannerMeExe);
                edition = "ME";
                return true;
            }

            if (File.Exists(Path.Combine(localPluginDir, _PlannerExe)))
            {
                plannerExecutable = Path.Combine(localPluginDir, _PlannerExe);
                edition = "Standard";
                return true;
            }

            plannerExecutable = null;
            edition = null;
            return false;
        }

        /// <summary>
        /// Version-resource details of the assembly running this code; FileDescription becomes
        /// ProductLong and Comments becomes Description.
        /// </summary>
        public class OfmlConsoleDetails
        {
            public Version Version { get; private set; } = new Version();
            public Version BuildVersion { get; private set; } = new Version();

            internal OfmlConsoleDetails()
            {
                DetermineOfmlConsoleDetails();
            }

            public string Company { get; private set; }
            public string Product { get; private set; }
            public string ProductLong { get; private set; }
            public string Description { get; private set; }
            public string Location { get; private set; }

            private void DetermineOfmlConsoleDetails()
            {
                // This lookup has no try block, so an exception here propagates out of the
                // constructor and GetDetails.
                var fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                Company = fileVersionInfo.CompanyName;
                Product = fileVersionInfo.ProductName;
                ProductLong = fileVersionInfo.FileDescription;
                Description = fileVersionInfo.Comments;

                if (Version.TryParse(fileVersionInfo.ProductVersion, out var productVersion))
                    Version = productVersion;
                if (Version.TryParse(fileVersionInfo.FileVersion, out var fileVersion))
                    BuildVersion = fileVersion;

                Location = Path.GetDirectoryName(fileVersionInfo.FileName);
            }
        }

    }
}
