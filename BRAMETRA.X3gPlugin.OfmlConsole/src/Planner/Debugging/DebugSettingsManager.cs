/*
 * Manages the list of debug settings and the debug session log file debug.out, which sits in the
 * planner application's root folder. Static helpers build the default list, restore a saved list
 * from user settings, and delete or open the log file or its folder; SaveToUserSettings writes the
 * current list back. Each helper catches its own exceptions, logs them through an optional
 * PluginLog and reports failure by returning false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DataAnnotations;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging
{
    public class DebugSettingsManager : SettingsManager<DebugSetting>
    {
        public DebugSettingsManager() { }
        public DebugSettingsManager(IEnumerable<DebugSetting> debugSettings) : base(debugSettings) { }

        private const string _DebugSessionLogFile = "debug.out";

        public static string LogFile => Path.Combine(LogFileFolder, _DebugSessionLogFile);

        public static string LogFileFolder => PlannerAppDetails.GetDetails().Root;

        /// <summary>
        /// Only SaveToUserSettings uses this; the static helpers take their own log argument
        /// instead.
        /// </summary>
        public PluginLog? Log { get; set; }

        /// <summary>
        /// Builds one setting per value of the DefaultDebugSetting enum and sorts them by Name, so
        /// the result does not follow the enum's declaration order.
        /// </summary>
        public static List<DebugSetting> GetDefaultDebugSettings() =>
            ((DefaultDebugSetting[])Enum.GetValues(typeof(DefaultDebugSetting))).ToList()
            .Select(x => DebugSetting.GetDebugSetting(x)).OrderBy(x => x.Name).ToList();

        /// <summary>
        /// Returns null both when nothing is saved and when parsing fails; only the log tells the
        /// two cases apart.
        /// </summary>
        public static List<DebugSetting>? GetDebugSettingsFromUserSettings(PluginLog? log = null)
        {
            if (string.IsNullOrWhiteSpace(UserSettings.Default.DebugSettings))
            {
                log?.WriteMessage("No saved debug settings found in user settings. Saved debug settings are empty.", LogLevel.Info);
                return null;
            }

            List<DebugSetting>? userDebugSessions = null;
            try { userDebugSessions = DebugSettingsIO.Deserialize(UserSettings.Default.DebugSettings); }
            catch (Exception exc)
            {
                userDebugSessions = null;
                log?.WriteMessage($"Could not restore debug settings from user settings", LogLevel.Error);
                log?.WriteMessage($"Error: {exc.Message}", LogLevel.Error);
                log?.WriteMessage($"Saved debug settings in user settings: {UserSettings.Default.DebugSettings}", LogLevel.Error);
            }

            return userDebugSessions;
        }

        public static bool DeleteDebugSessionLogFile(PluginLog? log = null)
        {
            // A missing file counts as already deleted and returns true.
            if (!IsDebugSessionLogFileAvailable()) return true;

            try { File.Delete(LogFile); return true; }
            catch (Exception exc)
            {
                log?.WriteMessage($"Could not delete existing log file.", LogLevel.Error);
                log?.WriteMessage($"Error: {exc.Message}", LogLevel.Error);
                return false;
            }
        }

        public static bool IsDebugSessionLogFileAvailable() => File.Exists(LogFile);

        public static bool OpenDebugSessionLogFile(PluginLog? log = null)
        {
            // A missing file returns false here without any log entry, unlike a failed start,
            // which is logged.
            if (!IsDebugSessionLogFileAvailable()) return false;

            try { Process.Start(LogFile); return true; }
            catch (Exception exc)
            {
                log?.WriteMessage($"Could not open debug session log file.", LogLevel.Error);
                log?.WriteMessage($"Error: {exc.Message}", LogLevel.Error);
                return false;
            }
        }

        public static bool OpenDebugSessionLogFileFolder(PluginLog? log = null)
        {
            // The folder is not checked first; if starting it fails, the exception is caught and
            // logged.
            try { Process.Start(LogFileFolder); return true; }
            catch (Exception exc)
            {
                log?.WriteMessage($"Could not open debug session log file folder.", LogLevel.Error);
                log?.WriteMessage($"Error: {exc.Message}", LogLevel.Error);
                return false;
            }
        }

        public bool SaveToUserSettings()
        {
            // If serialization throws, the setting is not assigned and Save is never called, so
            // the previously saved settings stay as they were.
            try { UserSettings.Default.DebugSettings = DebugSettingsIO.Serialize(this); }
            catch (Exception exc)
            {
                Log?.WriteMessage(Messages.CouldNotSaveDebugSettings, LogLevel.Growl);
                Log?.WriteMessage($"Could not save debug settings to user settings.", LogLevel.Error);
                Log?.WriteMessage($"Serialize error: {exc.Message}", LogLevel.Error);
                return false;
            }

            UserSettings.Default.Save();
            return true;
        }
    }
}
