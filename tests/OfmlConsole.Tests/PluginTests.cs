using BRAMETRA.Ofml.Packages.brametra.found;
using BRAMETRA.X3gPlugin.OfmlConsole.Views.TypeConverters;
using Xunit;

namespace OfmlConsole.Tests
{
    public class PluginTests
    {
        [Fact]
        public void CutableModeConvertsToItsText()
        {
            var converter = new CutableModeToStringTypeConverter(typeof(CutableMode));
            Assert.Equal("Not deletable", converter.ConvertTo(CutableMode.NotDeletable, typeof(string)));
            Assert.Equal("Deletable and copyable to the clipboard", converter.ConvertTo(CutableMode.DeletableAndCopyableToClipboard, typeof(string)));
        }
    }
}
