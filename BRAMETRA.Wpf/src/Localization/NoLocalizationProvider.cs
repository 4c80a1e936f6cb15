/*
 * The provider LocalizationManager falls back to when none is set: it knows no language and no
 * key, so every text lookup answers with the key itself and every typed lookup with the default.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRAMETRA.Wpf.Localization
{
    public class NoLocalizationProvider : ILocalizationProvider
    {
        public IEnumerable<CultureInfo> GetAvailableLanguages() => Enumerable.Empty<CultureInfo>();

        public bool IsLocalizable(string key) => false;

        public bool IsLocalizable(string key, CultureInfo culture) => false;

        public object Localize(string key) => key;

        public object Localize(string key, CultureInfo culture) => key;

        public T Localize<T>(string key) => default;

        public T Localize<T>(string key, CultureInfo culture) => default;

        public string LocalizeString(string key) => key;

        public string LocalizeString(string key, CultureInfo culture) => key;
    }
}
