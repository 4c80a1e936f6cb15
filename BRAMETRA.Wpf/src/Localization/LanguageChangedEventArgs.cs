/*
 * Carries the culture that was set before and the one set now when
 * LocalizationManager.LanguageChanged is raised.
 */
using System;
using System.Globalization;

namespace BRAMETRA.Wpf.Localization
{
    public class LanguageChangedEventArgs : EventArgs
    {
        public LanguageChangedEventArgs(CultureInfo oldCulture, CultureInfo newCulture)
        {
            OldCulture = oldCulture;
            NewCulture = newCulture;
        }

        public CultureInfo OldCulture { get; }

        public CultureInfo NewCulture { get; }
    }
}
