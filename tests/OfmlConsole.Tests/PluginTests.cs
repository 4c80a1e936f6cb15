using BRAMETRA.Ofml.Packages.brametra.found;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Views.TypeConverters;
using Xunit;
using ViewTexts = BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;

namespace OfmlConsole.Tests
{
    public class PluginTests
    {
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
