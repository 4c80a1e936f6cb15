/*
 * Loads method-signature lists from two sources: a resource embedded in the assembly, and the
 * Methods string in user settings. Both are parsed by MethodSignaturesIO.Deserialize. Each loader
 * catches every exception, logs it through the optional log and returns null, so callers must
 * treat null as "nothing usable" and pick their own fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;

namespace BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods
{
    public class MethodManager : SettingsManager<MethodSignature>
    {
        public MethodManager() { }
        public MethodManager(IEnumerable<MethodSignature> methodSignatures) : base(methodSignatures) { }

        public static List<MethodSignature>? GetDefaultMethodSignatures(PluginLog? log = null)
        {
            List<MethodSignature>? defaultSignatures = null;
            // Starts as an empty string so the error log below can print whatever was read; if
            // reading itself threw, the logged text stays empty.
            string? knownMethods = string.Empty;
            try
            {
                knownMethods = MethodSignaturesIO.ReadEmbeddedKnownMethods();
                defaultSignatures = MethodSignaturesIO.Deserialize(knownMethods);
            }
            catch (Exception exc)
            {
                defaultSignatures = null;
                log?.WriteMessage($"Could not read embedded methods", LogLevel.Error);
                log?.WriteMessage($"Error: {exc.Message}", LogLevel.Error);
                log?.WriteMessage($"Embedded methods: {knownMethods}", LogLevel.Error);
            }

            return defaultSignatures;
        }

        public static List<MethodSignature>? GetMethodSignaturesFromUserSettings(PluginLog? log = null)
        {
            // Empty or whitespace settings are logged at Info level rather than as an error, and
            // they also give null, the same result as a failed parse.
            if (string.IsNullOrWhiteSpace(UserSettings.Default.Methods))
            {
                log?.WriteMessage("No saved methods found in user settings. Saved methods are empty.", LogLevel.Info);
                return null;
            }

            List<MethodSignature>? userMethodSignatures = null;
            try { userMethodSignatures = MethodSignaturesIO.Deserialize(UserSettings.Default.Methods); }
            catch (Exception exc)
            {
                userMethodSignatures = null;
                log?.WriteMessage($"Could not restore methods from user settings", LogLevel.Error);
                log?.WriteMessage($"Error: {exc.Message}", LogLevel.Error);
                log?.WriteMessage($"Saved methods in user settings: {UserSettings.Default.Methods}", LogLevel.Error);
            }

            return userMethodSignatures;
        }
    }
}
