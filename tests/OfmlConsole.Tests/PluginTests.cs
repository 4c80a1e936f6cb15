/*
 * Tests two separate pieces: the text a type converter gives for CutableMode values, and how
 * SetNextLogger links loggers into a chain.
 */
using BRAMETRA.Ofml.Packages.brametra.found;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger;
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

        [Fact]
        public void LoggerInsertedIntoTheChainKeepsItsOwnChainBeforeTheRest()
        {
            var first = new ConsoleLogger(LogLevel.Info);
            var last = new DebugLogger(LogLevel.Info);
            first.SetNextLogger(last);
            var inserted = new ConsoleLogger(LogLevel.Info);
            var insertedNext = new DebugLogger(LogLevel.Info);
            inserted.SetNextLogger(insertedNext);
            // Inserting a logger that already has a successor splices its whole chain in, giving
            // first, inserted, insertedNext, last, and last still ends the chain.
            first.SetNextLogger(inserted);
            Assert.Same(inserted, first.NextLogger);
            Assert.Same(insertedNext, inserted.NextLogger);
            Assert.Same(last, insertedNext.NextLogger);
            Assert.Null(last.NextLogger);
        }
    }
}
