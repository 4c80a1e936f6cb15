/*
 * Acts as the single process-wide entry point for localization: it keeps the UI language on the
 * current thread's CurrentUICulture and forwards every lookup to one replaceable provider.
 * Changing CurrentLanguage raises LanguageChanged with the old and new cultures, which listeners
 * such as LocalizedData use to refresh bound values. SetLocalizationProvider swaps the provider,
 * and passing null installs a NoLocalizationProvider instead, so the lookup methods always have a
 * target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;

namespace BRAMETRA.Wpf.Localization
{
    public class LocalizationManager : DependencyObject,
                                       ILocalizationProvider
    {
        static LocalizationManager()
        {

        }

        /// <summary>
        /// Created lazily on the first read of Instance and shared by every caller after that.
        /// </summary>
        private static
             LocalizationManager _Instance;
        public static LocalizationManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new LocalizationManager();
                }
                return _Instance;
            }
        }

        private LocalizationManager()
        {

        }

        public event EventHandler<LanguageChangedEventArgs> LanguageChanged;

        public CultureInfo CurrentLanguage
        {
            // Reads and writes only the calling thread's culture, so a change made on one thread
            // leaves other threads' UI culture as it was.
            get => Thread.CurrentThread.CurrentUICulture;
            set
            {
                // Assigning the CultureInfo instance that is already set does nothing and raises
                // no event.
                if (Thread.CurrentThread.CurrentUICulture != value)
                {
                    // Captured before the assignment so the event can report both the previous and
                    // the new culture.
                    var oldCulture = Thread.CurrentThread.CurrentUICulture;
                    Thread.CurrentThread.CurrentUICulture = value;
                    OnLanguageChanged(oldCulture, value);
                }
            }
        }

        /// <summary>
        /// Starts as a NoLocalizationProvider, so lookups have a provider even before
        /// SetLocalizationProvider is called.
        /// </summary>
        private
             ILocalizationProvider LocalizationProvider {get;set;} = new NoLocalizationProvider();

        /// <summary>
        /// Gets the available languages the the localization provider suports
        /// </summary>
        /// <returns>A list of <see cref="CultureInfo"/> objects describing the available langauages</returns>
        public IEnumerable<CultureInfo> GetAvailableLanguages()
        {
            if (LocalizationProvider == null)
            {
                return Enumerable.Empty<CultureInfo>();
            }
            return LocalizationProvider.GetAvailableLanguages();
        }
        
        /// <summary>
        /// Each lookup falls back to false, null or default(T) when no provider is set; otherwise
        /// it returns the provider's answer unchanged.
        /// </summary>
        public bool IsLocalizable(string key)
        {
            return LocalizationProvider? .IsLocalizable(key) ?? false;
        }
        public bool IsLocalizable(string key, CultureInfo culture)
        {
            return LocalizationProvider? .IsLocalizable(key, culture) ?? false;
        }
        public object Localize(string key)
        {
            return LocalizationProvider?.Localize(key);
        }
        public object Localize(string key, CultureInfo culture)
        {
            return LocalizationProvider?.Localize(key, culture);
        }
        public T Localize<T>(string key)
        {
            if (LocalizationProvider == null)
            {
                return default;
            }
            return LocalizationProvider.Localize<T>(key);
        }
        public T Localize<T>(string key, CultureInfo culture)
        {
            if(LocalizationProvider == null)
            {
                return default;
            }
            return LocalizationProvider.Localize<T>(key, culture);
        }
        public string LocalizeString(string key)
        {
            return LocalizationProvider?.LocalizeString(key);
        }
        public string LocalizeString(string key, CultureInfo culture)
        {
            return LocalizationProvider?.LocalizeString(key, culture);
        }

        /// <summary>
        /// Null is replaced with a NoLocalizationProvider rather than stored, which keeps the
        /// property non-null.
        /// </summary>
        public void SetLocalizationProvider(ILocalizationProvider provider)
        {
            if(provider == null)
            {
                LocalizationProvider = new NoLocalizationProvider();
                return;
            }
            LocalizationProvider = provider;
        }

        /// <summary>
        /// The sender is this manager, and handlers run synchronously on the thread that set
        /// CurrentLanguage.
        /// </summary>
        private void OnLanguageChanged(CultureInfo oldCulture, CultureInfo newCulture)
        {
            LanguageChanged?.Invoke(this, new LanguageChangedEventArgs(oldCulture, newCulture));
        }
    }
}
