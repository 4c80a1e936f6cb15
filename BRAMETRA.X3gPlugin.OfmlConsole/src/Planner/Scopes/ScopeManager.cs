/*
 * Manages the list of ScopeCompilations and moves it between memory and the UserSettings.Scopes
 * string through ScopeCompilationIO. Defaults are built from every DefaultPlannerScopeCompilation
 * value. Loading is static and returns null on an empty store or a failure. Saving serializes this
 * instance and persists it only when serialization succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes
{
    public class ScopeManager : SettingsManager<ScopeCompilation>
    {
        public ScopeManager()
            : base()
        { }

        public ScopeManager(IEnumerable<ScopeCompilation> scopeCompilations)
            : base(scopeCompilations)
        { }



        #region Properties...
        #region ...public                                                                                             
        /// <summary>
        /// Optional; when null, SaveToUserSettings fails silently apart from its return value.
        /// </summary>
        public PluginLog Log { set; get; }
        #endregion
        #endregion


        #region Methods...
        #region ...public                                                                                             
        public static List<ScopeCompilation> GetDefaultPlannerScopeCompilations()
        {
            // Builds one compilation per enum value and sorts them by name.
            return Enum.GetValues(typeof(DefaultPlannerScopeCompilation)).Cast<DefaultPlannerScopeCompilation>().ToList()
                .Select(x => ScopeCompilation.GetScopeCompilation(x))
                .OrderBy(x => x.Name)
                .ToList();
        }


        public static List<ScopeCompilation> GetScopeCompilationsFromUserSettings(PluginLog log = null)
        {
            if (string.IsNullOrWhiteSpace(UserSettings.Default.Scopes))
            {
                log?.WriteMessage("No saved scopes found in user settings. Saved scopes are empty.", LogLevel.Info);
                // Returns null rather than an empty list. A failed deserialization also returns
                // null, so callers cannot tell the two cases apart by the result.
                return null;
            }
            
            List<ScopeCompilation> scopes;
            try
            {
                scopes = ScopeCompilationIO.Deserialize(UserSettings.Default.Scopes);
            }
            catch (Exception ex)
            {
                scopes = null;
                log?.WriteMessage("Could not restore scopes from user settings", LogLevel.Error);
                log?.WriteMessage("Error: " + ex.Message, LogLevel.Error);
                // The raw stored text is logged so that the unreadable data can be inspected.
                log?.WriteMessage("Saved scopes in user settings: " + UserSettings.Default.Scopes, LogLevel.Error);
            }

            return scopes;
        }


        public bool SaveToUserSettings()
        {
            try
            {
                // If Serialize throws, the assignment never happens, so the stored string keeps
                // its previous value.
                UserSettings.Default.Scopes = ScopeCompilationIO.Serialize(this);
            }
            catch (Exception ex)
            {
                // A Growl-level message for the user comes first, then the error details.
                Log?.WriteMessage(Messages.CouldNotSaveScopeSettings, LogLevel.Growl);
                Log?.WriteMessage("Could not save scope settings to user settings.", LogLevel.Error);
                Log?.WriteMessage("Serialize error: " + ex.Message, LogLevel.Error);
                return false;
            }

            // Reached only after a successful Serialize, so a failure never persists partial data.
            UserSettings.Default.Save();
            return true;
        }
        #endregion
        #endregion
    }
}
