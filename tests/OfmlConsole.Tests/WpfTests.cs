/*
 * Tests the shared LocalizationManager singleton and EnumSourceExtension without loading any view.
 * The tests check the language-change event, lookups with no provider set, and the array
 * EnumSourceExtension builds for plain and nullable enums.
 */
using System;
using System.Globalization;
using BRAMETRA.Wpf.Localization;
using BRAMETRA.Wpf.MarkupExtensions;
using Xunit;

namespace OfmlConsole.Tests
{
    public class WpfTests
    {
        [Fact]
        public void LanguageChangeRaisesOldAndNewCulture()
        {
            // The manager is one process-wide instance, so the finally block puts back the handler
            // and the starting language.
            var manager = LocalizationManager.Instance;
            var before = manager.CurrentLanguage;
            LanguageChangedEventArgs args = null;
            EventHandler<LanguageChangedEventArgs> handler = (s, e) => args = e;
            manager.LanguageChanged += handler;
            try
            {
                manager.CurrentLanguage = new CultureInfo("de-DE");
                // Reading args right after the setter relies on the event being raised before the
                // setter returns.
                Assert.Equal(before, args.OldCulture);
                Assert.Equal("de-DE", args.NewCulture.Name);
                args = null;
                // Assigning the culture already in use must raise no event.
                manager.CurrentLanguage = manager.CurrentLanguage;
                Assert.Null(args);
            }
            finally
            {
                manager.LanguageChanged -= handler;
                manager.CurrentLanguage = before;
            }
        }

        [Fact]
        public void WithoutProviderLookupsAnswerTheKey()
        {
            LocalizationManager.Instance.SetLocalizationProvider(null);
            // With no provider, a key comes back unchanged and is not reported as localizable.
            Assert.Equal("Some.Key", LocalizationManager.Instance.LocalizeString("Some.Key"));
            Assert.False(LocalizationManager.Instance.IsLocalizable("Some.Key"));
            Assert.Empty(LocalizationManager.Instance.GetAvailableLanguages());
        }

        [Fact]
        public void EnumSourceListsValuesWithAnEmptyFirstSlotForNullables()
        {
            // DayOfWeek has seven members, so the array has seven entries.
            Assert.Equal(7, ((Array)new EnumSourceExtension(typeof(DayOfWeek)).ProvideValue(null)).Length);
            var nullable = (Array)new EnumSourceExtension(typeof(DayOfWeek?)).ProvideValue(null);
            Assert.Equal(8, nullable.Length);
            Assert.Null(nullable.GetValue(0));
            // The nullable form puts null at index 0, so Sunday moves from index 0 to index 1 and
            // the length becomes eight.
            Assert.Equal(DayOfWeek.Sunday, nullable.GetValue(1));
            // A type that is not an enum is rejected in the constructor, while a missing type only
            // fails when ProvideValue is called.
            Assert.Throws<ArgumentException>(() => new EnumSourceExtension(typeof(string)));
            Assert.Throws<InvalidOperationException>(() => new EnumSourceExtension().ProvideValue(null));
        }
    }
}
