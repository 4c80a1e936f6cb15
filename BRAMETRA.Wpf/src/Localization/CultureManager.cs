using System.Globalization;
using BRAMETRA.Wpf.Localization;

namespace BRAMETRA.Localization
{
    public static class CultureManager
    {
        /// <summary>
        /// The UI culture of the localization manager.
        /// </summary>
        public static CultureInfo UiCulture
        {
            get => LocalizationManager.Instance.CurrentLanguage;
            set => LocalizationManager.Instance.CurrentLanguage = value;
        }
    }
}
