/*
 * Tests the scope, debug and method managers as they are edited, saved to UserSettings and loaded
 * again by the next plugin start. The DocumentSpace that Start returns holds PlannerScopes,
 * DebugSettings and MethodManager, which are filled from the stored user settings. Tests that
 * write user settings run inside Keep. Keep saves the Scopes, DebugSettings and Methods strings
 * first and restores and saves them afterwards. The class is in the ConsoleJobTests collection, so
 * xUnit does not run it in parallel with the other tests in that collection.
 */
using System.Linq;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using Xunit;
using Plugin = BRAMETRA.X3gPlugin.OfmlConsole.OfmlConsole;

namespace OfmlConsole.Tests
{
    [Collection(nameof(ConsoleJobTests))]
    public class SettingsJobTests
    {
        // Starts the plug-in's own classes as X3gInitialize does (InitializeLogger's file log mask included).
        private static (Plugin plugin, DocumentSpace doc) Start()
        {
            var plugin = new Plugin();
            var log = new PluginLog(plugin.X3gApp, plugin.Log);
            log.GetLogger<BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger.LogFileLogger>().LogMask = LogLevel.AllSystem;
            // The licence manager is created but not returned; the tests only use the document
            // space and the plugin log.
            new BRAMETRA.X3gPlugin.OfmlConsole.Licensing.LicenseManager(plugin, log);
            return (plugin, new DocumentSpace(plugin, log));
        }

        private static void Keep(System.Action test)
        {
            var s = UserSettings.Default;
            // Only these three strings are kept; any other user setting a test changes is not
            // restored.
            var (scopes, debug, methods) = (s.Scopes, s.DebugSettings, s.Methods);
            // The finally block restores and saves the strings, so a failing assertion still
            // leaves the stored settings as they were.
            try { test(); }
            finally { (s.Scopes, s.DebugSettings, s.Methods) = (scopes, debug, methods); s.Save(); }
        }

        // Job 5: the scope manager steps behind the dialogs (add/rename/remove), then saved and loaded again.
        [Fact]
        public void ScopeManagerEditsAreSavedAndLoaded() => Keep(() =>
        {
            var manager = new ScopeManager(ScopeManager.GetDefaultPlannerScopeCompilations());
            // CreateNewScopeCompilation
            var name = manager.GetAvailableSettingName(General.DefaultScopeCompilationName);
            Assert.True(manager.AddSetting(new ScopeCompilation(name)));
            var compilation = manager.GetSetting(name);
            // AddNewScope / AddKnownScope, RenameScope, DeleteScope
            compilation.AddSetting(new ScopeSetting("old"));
            compilation.AddSetting(new ScopeSetting("gone"));
            // Renaming a scope through its Name keeps the compilation's lookup in step, so the
            // scope is found under the new name.
            compilation.GetSetting("old").Name = "my:scope";
            Assert.True(compilation.ContainsSetting("my:scope"));
            Assert.True(compilation.RemoveSetting(compilation.GetSetting("gone")));
            // RenameScopeCompilation (ScopeCompilationViewModel.Name sets Compilation.Name)
            compilation.Name = "Mine";
            // Renaming the compilation updates the manager's lookup, and the same instance comes
            // back under the new name.
            Assert.Same(compilation, manager.GetSetting("Mine"));
            Assert.False(manager.ContainsSetting(name));
            // DeleteScopeCompilation
            Assert.True(manager.RemoveSetting("EAI"));

            // A new manager built from the user settings must list the defaults without EAI and
            // with Mine added, compared in ordinal order.
            Assert.True(manager.SaveToUserSettings());
            var loaded = new ScopeManager(ScopeManager.GetScopeCompilationsFromUserSettings());

            Assert.Equal(new[] { "All", "Default", "FAPI", "GF", "Mine", "OBK", "Plugins", "X3G" },
                         loaded.Settings.Select(x => x.Name).OrderBy(x => x, System.StringComparer.Ordinal));
            // The loaded compilation holds only my:scope, because gone was removed before saving.
            Assert.Equal(new[] { new ScopeSetting("my:scope") }, loaded.GetSetting("Mine").Settings);
            Assert.Equal(manager.GetSetting("GF").Settings.OrderBy(x => x.Name), loaded.GetSetting("GF").Settings.OrderBy(x => x.Name));
        });

        // Job 5: the built-in compilations and how their scopes match what the planner logs.
        [Fact]
        public void DefaultCompilationsMatchPlannerScopes()
        {
            var defaults = ScopeManager.GetDefaultPlannerScopeCompilations();
            Assert.Equal(8, defaults.Count);
            var all = defaults.Single(x => x.Name == "All");
            var standard = ScopeCompilation.GetScopeCompilation(DefaultPlannerScopeCompilation.Default);
            var plugins = defaults.Single(x => x.Name == "Plugins");

            // Default joins EAI, OBK, FAPI and GF by their scope names, each once, loggable and suppressed.
            Assert.Equal(13 + 8 + 4 + 5, standard.Settings.Count());
            Assert.Equal(new ScopeSetting("GF::OI", true, true), standard.GetSetting("GF::OI"));
            Assert.True(standard.ContainsSetting(ScopeSetting.GetScopeName(KnownPlannerScope.eai_ebasket)));
            // TryGetSetting with wildcards allowed still finds nothing for x3gpl, since no scope
            // in Default matches it.
            Assert.False(standard.TryGetSetting("x3gpl", true, out _));

            // Wildcards only apply when asked for; '.' and '[' ']' are taken literally.
            Assert.Null(all.GetSetting("anything", false));
            // With wildcards allowed, the All compilation's * setting matches any scope name and
            // is returned as the setting.
            Assert.Equal("*", all.GetSetting("anything", true).Name);
            Assert.NotNull(plugins.GetSetting("Plugin [OfmlConsole]", true));
            // The brackets in the Plugins pattern must match literally, so a name with x in their
            // place fails.
            Assert.Null(plugins.GetSetting("Plugin xOfmlConsolex", true));
        }

        // Job 5: the manager rules the view models rely on.
        [Fact]
        public void ScopeManagerRules()
        {
            var manager = new ScopeManager(new[] { new ScopeCompilation("New"), new ScopeCompilation("New1") });
            // New and New1 are taken, so the next free name is New2.
            Assert.Equal("New2", manager.GetAvailableSettingName("New"));
            Assert.False(manager.AddSetting(new ScopeCompilation("New")));
            // A new compilation with the same name is a different object: removing it fails, and
            // the stored one stays in the manager.
            Assert.False(manager.RemoveSetting(new ScopeCompilation("New")));
            Assert.True(manager.ContainsSetting("New"));
            var copy = manager.GetSetting("New").DeepCopy();
            copy.AddSetting(new ScopeSetting("s"));
            // DeepCopy copies the scope list, so adding a scope to the copy leaves the stored
            // compilation empty.
            Assert.Empty(manager.GetSetting("New").Settings);
        }

        // Job 7: what X3gFinalize saves comes back in the managers of the next start.
        [Fact]
        public void SettingsComeBackAfterRestart() => Keep(() =>
        {
            var (_, doc) = Start();
            // Each manager gets one new entry that is not among the defaults, so finding it after
            // the restart proves it was saved.
            doc.PlannerScopes.AddSetting(new ScopeCompilation("Restart", new[] { new ScopeSetting("a:b", true, false) }));
            var debug = new DebugSetting("RestartDebug") { TraceLevel = 4, DetailLevel = 2, Modes = DebugModes.Info | DebugModes.Warn, ClassMode = DebugClassMode.ExcludeSpecifiedClasses };
            debug.Classes.Add("OiPlElement");
            doc.DebugSettings.AddSetting(debug);
            var method = new MethodSignature("restartMethod", new[] { new MethodParameter("p", DataType.Int) { Description = "d" } })
            { ReturnType = DataType.Float, Description = "desc", Group = "G", Keywords = { "k" } };
            doc.MethodManager.AddSetting(method);

            // X3gFinalize
            doc.PlannerScopes.SaveToUserSettings();
            doc.DebugSettings.SaveToUserSettings();
            // Methods are serialized here by hand, while the scope and debug managers write their
            // own user-setting strings.
            UserSettings.Default.Methods = MethodSignaturesIO.Serialize(doc.MethodManager);
            UserSettings.Default.Save();
            // A new UserSettings instance reads the stored values, so equal strings show that Save
            // persisted them.
            var saved = new UserSettings();
            Assert.Equal(UserSettings.Default.Scopes, saved.Scopes);
            Assert.Equal(UserSettings.Default.DebugSettings, saved.DebugSettings);
            Assert.Equal(UserSettings.Default.Methods, saved.Methods);

            // The second Start reads the saved strings; the counts are compared too, so no entry
            // may be lost or duplicated.
            var (_, next) = Start();
            Assert.Equal(new[] { new ScopeSetting("a:b", true, false) }, next.PlannerScopes.GetSetting("Restart").Settings);
            Assert.Equal(doc.PlannerScopes.Settings.Count(), next.PlannerScopes.Settings.Count());
            Assert.Equal(debug, next.DebugSettings.GetSetting("RestartDebug"));
            Assert.Equal(doc.DebugSettings.Settings.Count(), next.DebugSettings.Settings.Count());
            var back = next.MethodManager.GetSetting("restartMethod");
            // The signature text shows the parameter type and the return type because both flags
            // are passed.
            Assert.Equal("restartMethod(Int: p) -> Float", back.ToString(SignatureSchemaOptions.ShowParameterType | SignatureSchemaOptions.ShowReturnType));
            Assert.Equal(("desc", "G", "k", "d"), (back.Description, back.Group, back.Keywords.Single(), back.Parameters[0].Description));
            Assert.Equal(doc.MethodManager.Settings.Count(), next.MethodManager.Settings.Count());
        });

        // Job 7: nothing or something unreadable saved: the next start loads the defaults and logs why.
        [Fact]
        public void EmptyOrBrokenSavedSettingsStartWithDefaults() => Keep(() =>
        {
            // Both an empty string and a string that is not XML are tried, and each must fall back
            // to the defaults.
            foreach (var saved in new[] { "", "not xml" })
            {
                (UserSettings.Default.Scopes, UserSettings.Default.DebugSettings, UserSettings.Default.Methods) = (saved, saved, saved);
                var (plugin, doc) = Start();
                // Scope names are sorted before the comparison, while method names are compared in
                // the order they were loaded.
                Assert.Equal(ScopeManager.GetDefaultPlannerScopeCompilations().Select(x => x.Name), doc.PlannerScopes.Settings.Select(x => x.Name).OrderBy(x => x));
                Assert.Equal(DebugSettingsManager.GetDefaultDebugSettings(), doc.DebugSettings.Settings.OrderBy(x => x.Name));
                Assert.Equal(MethodManager.GetDefaultMethodSignatures().Select(x => x.Name), doc.MethodManager.Settings.Select(x => x.Name));
                Assert.NotEmpty(doc.MethodManager.Settings);
                var messages = string.Join("\n", plugin.Log.Messages.Select(m => m.Message));
                // The log shows which case happened: an empty value logs that the defaults are
                // loaded, and an unreadable one logs that restoring failed.
                Assert.Contains(saved == "" ? "Loading default methods." : "Could not restore methods", messages);
                Assert.Contains(saved == "" ? "Loading default debug settings." : "Could not restore debug settings", messages);
            }
        });
    }
}
