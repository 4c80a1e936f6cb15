/*
 * Tests debug settings and debug sessions. One test starts a quick session from the stored
 * quick-setting name, checks the widget caption, the log file and the plugin log, then stops the
 * session again. One test edits a settings manager and round-trips it through serialization. One
 * test starts a session with no planning objects in the scene and expects it to fail. The scene
 * tests build a plugin, a PluginLog, a LicenseManager and a DocumentSpace, in that order. The
 * class is in the OfmlScene collection, so xUnit runs it one test at a time with the other tests
 * that share the static scene.
 */
using System.IO;
using System.Linq;
using BRAMETRA.X3gPlugin.OfmlConsole;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Widgets;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using X3g.Plugin;
using X3g.Plugin.Articles;
using Xunit;

namespace OfmlConsole.Tests
{
    [Collection("OfmlScene")]
    public class DebugJobTests
    {
        [Fact]
        public void QuickDebugSessionStartsAndStopsAndWritesTheLogFile()
        {
            var plugin = new BRAMETRA.X3gPlugin.OfmlConsole.OfmlConsole();
            var log = new PluginLog(plugin.X3gApp, plugin.Log);
            // The file logger's mask is raised before anything logs, so every system-level message
            // is kept.
            log.GetLogger<BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger.LogFileLogger>().LogMask = LogLevel.AllSystem;
            var license = new LicenseManager(plugin, log);
            var doc = new DocumentSpace(plugin, log);
            // The Main feature is expected to be unlicensed in this setup, so the session calls
            // below are made directly instead of through the gated UI path.
            Assert.False(license.CheckFeature(LicenseFeature.Main, out _, true, true));

            // behind the licence check: StartQuickDebugSession with the widget checked by the user
            new OfmlObject("t", "::ofml::xoi::xOiPlanning");
            // The two planning objects t and c are the targets whose setDebugInfo calls are looked
            // for in the log file below.
            new OfmlObject("c", "::ofml::xoi::xOiPlanning");
            var widget = plugin.Windows.AddWidget("itemStartQuickDebugSession");
            widget.Value = "1";
            var quick = new QuickDebugSessionWidget(plugin.Windows);
            // The quick setting is looked up by this name in the document's debug settings; ODB is
            // one of the defaults.
            UserSettings.Default.DebugSessionManager_QuickSetting = "ODB";
            // The log file is pre-filled with a marker so the test can prove that starting a
            // session replaces the file rather than appending to it.
            File.WriteAllText(DebugSettingsManager.LogFile, "old session");
            DebugSession.StartDebugSession(doc.DebugSettings.GetSetting(UserSettings.Default.DebugSessionManager_QuickSetting), log);
            // The checkbox follows the running state, and the widget caption is expected to switch
            // to the stop text as a result.
            quick.IsChecked = DebugSession.IsDebugSessionRunning();

            Assert.Equal("1", widget.Value);
            Assert.Equal(PlannerUI.StopDebugSession, widget.Caption);
            var text = File.ReadAllText(DebugSettingsManager.LogFile);
            Assert.DoesNotContain("old session", text);
            // Each planning object receives the same setDebugInfo call, built from the ODB
            // setting.
            Assert.Contains("t.setDebugInfo([@(@Kernel, @Topology), 5, 2, \"stderr\"])", text);
            Assert.Contains("c.setDebugInfo([@(@Kernel, @Topology), 5, 2, \"stderr\"])", text);
            Assert.Contains(plugin.Log.Messages, x => x.Message.Contains(string.Format(Messages.DebugSessionStartedSuccessfully, "ODB")));

            // unchecked: the session stops
            widget.Value = "0";
            // Stopping is expected to reset each object's debug info to an empty list and to log
            // the stop message; the log file is read again afterwards.
            DebugSession.StopDebugSession(log);
            quick.IsChecked = DebugSession.IsDebugSessionRunning();
            Assert.Equal(PlannerUI.StartDebugSession, widget.Caption);
            Assert.Contains("t.setDebugInfo([])", File.ReadAllText(DebugSettingsManager.LogFile));
            Assert.Contains(plugin.Log.Messages, x => x.Message.Contains(Messages.DebugSessionStopped));
        }

        [Fact]
        public void SettingsAreAddedRenamedEditedRemovedAndSerialized()
        {
            // Adding a copy of an existing setting is rejected because names must be unique, and
            // GetAvailableSettingName appends the first free number, so ODB gives ODB1.
            var manager = new DebugSettingsManager(DebugSettingsManager.GetDefaultDebugSettings());
            var odb = manager.GetSetting("ODB");
            Assert.Equal(BRAMETRA.Ofml.Packages.ofml.xoi.DebugClassMode.IncludeSpecifiedClasses, odb.ClassMode);
            Assert.Equal(BRAMETRA.Ofml.Packages.ofml.xoi.DebugClassMode.DebugAllClasses, manager.GetSetting("Standard").ClassMode);
            Assert.False(manager.AddSetting(odb.DeepCopy()));
            Assert.Equal("ODB1", manager.GetAvailableSettingName("ODB"));

            // behind the rename dialog and in the editor
            var vm = new DebugSettingViewModel(odb) { Name = "Mine", HasInfoMode = true };
            // Setting Name on the view model renames the wrapped setting inside the manager, so
            // the setting is found only under the new name; HasInfoMode sets the Info flag in the
            // setting's Modes.
            Assert.True(manager.ContainsSetting("Mine") && !manager.ContainsSetting("ODB"));
            Assert.True(odb.Modes.HasFlag(BRAMETRA.Ofml.Packages.ofml.xoi.DebugModes.Info));

            // Both sides are sorted by name before they are compared, so only their content
            // counts.
            var restored = DebugSettingsIO.Deserialize(DebugSettingsIO.Serialize(manager));
            Assert.Equal(manager.Settings.OrderBy(x => x.Name), restored.OrderBy(x => x.Name));

            // behind the delete question
            Assert.True(manager.RemoveSetting(vm.Name));
            // The second removal of Mine reports false because the first one already removed it.
            Assert.False(manager.RemoveSetting("Mine"));
        }

        [Fact]
        public void WithoutTheHostAnswerTheSessionFailsAndLogsTheCallsItSent()
        {
            var plugin = new BRAMETRA.X3gPlugin.OfmlConsole.OfmlConsole();
            var log = new PluginLog(plugin.X3gApp, plugin.Log);
            log.GetLogger<BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger.LogFileLogger>().LogMask = LogLevel.AllSystem;
            // With t and c gone from the scene, no planning object is left to answer, so the start
            // is expected to fail.
            OfmlEval.Objects.Remove("t");
            OfmlEval.Objects.Remove("c");
            // a setting with classes, set in the editor to debug all classes: its classes are not sent
            var setting = DebugSetting.GetDebugSetting(DefaultDebugSetting.PropChange);
            // The view model is not kept; its ClassMode setter writes straight through to the
            // setting, so setDebugClasses is logged with an empty class list.
            new DebugSettingViewModel(setting) { ClassMode = BRAMETRA.Ofml.Packages.ofml.xoi.DebugClassMode.DebugAllClasses };
            DebugSession.StartDebugSession(setting, log);
            Assert.False(DebugSession.IsDebugSessionRunning());
            Assert.Contains(plugin.Log.Messages, x => x.Message.Contains(Messages.FailedToStartTheDebugSession));
            Assert.Contains(plugin.Log.Messages, x => x.Message == "setDebugClasses: setDebugClasses(@(), 1)");

            // After the delete the file is reported missing, so opening it returns false.
            Assert.True(DebugSettingsManager.DeleteDebugSessionLogFile(log));
            Assert.False(DebugSettingsManager.IsDebugSessionLogFileAvailable());
            Assert.False(DebugSettingsManager.OpenDebugSessionLogFile(log));
        }
    }
}
