using System;
using BRAMETRA.Ofml.Packages.brametra.found;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.Views.TypeConverters;
using Xunit;
using ViewTexts = BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;

namespace OfmlConsole.Tests
{
    public class PluginTests
    {
        [Fact]
        public void UserSettingsComeBackAfterSave()
        {
            var scope = "scope " + Guid.NewGuid();
            UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog = scope;
            UserSettings.Default.OfmlConsole_CommandHistorySize = 7;
            UserSettings.Default.Save();

            var reloaded = new UserSettings();
            Assert.Equal(scope, reloaded.OfmlConsole_ActivePlannerScopeToLog);
            Assert.Equal(7, reloaded.OfmlConsole_CommandHistorySize);
        }

        [Fact]
        public void ResourceTextsAreFoundByKey()
        {
            Assert.Equal("Clear Commands History", ViewTexts.OfmlConsoleView.ClearCommandsHistory);
            Assert.Equal("Delete the method m?", string.Format(Messages.DeleteTheMethodQuestion, "m"));
        }

        [Fact]
        public void CutableModeConvertsToItsText()
        {
            var converter = new CutableModeToStringTypeConverter(typeof(CutableMode));
            Assert.Equal("Not deletable", converter.ConvertTo(CutableMode.NotDeletable, typeof(string)));
            Assert.Equal("Deletable and copyable to the clipboard", converter.ConvertTo(CutableMode.DeletableAndCopyableToClipboard, typeof(string)));
        }
    }
}
