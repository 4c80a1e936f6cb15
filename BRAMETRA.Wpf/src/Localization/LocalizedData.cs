/*
 * Supplies one localized value for a key as a bindable object. Each time Value is read, it looks
 * the key up through LocalizationManager.Instance. It registers with
 * LanguageChangedWeakEventManager, so a language change raises PropertyChanged for Value and
 * bindings re-read it in the new culture.
 */
using System.ComponentModel;
using System.Windows;

namespace BRAMETRA.Wpf.Localization
{
    internal class LocalizedData : IWeakEventListener,
                                   INotifyPropertyChanged
    {
        internal LocalizedData(string key)
        {
            Key = key;
            LanguageChangedWeakEventManager.AddListener(LocalizationManager.Instance, this);
        }

        ~LocalizedData()
        {
            LanguageChangedWeakEventManager.RemoveListener(LocalizationManager.Instance, this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal
             bool LocalizeAsString {get;set;} = true;

        /// <summary>
        /// Nothing is cached: each read asks the current provider in the current thread's culture,
        /// and returns a string unless LocalizeAsString is false.
        /// </summary>
        public object Value
        {
            get
            {
                if(LocalizeAsString)
                {
                    return LocalizationManager.Instance.LocalizeString(Key);
                }
                return LocalizationManager.Instance.Localize(Key);
            }
        }

        private string Key {get;set;}

        public bool ReceiveWeakEvent(System.Type managerType, object sender, System.EventArgs e)
        {
            // Events from any other manager type are reported as unhandled by returning false.
            if (managerType == typeof(LanguageChangedWeakEventManager))
            {
                OnLanguageChanged(sender, e);
                return true;
            }
            return false;
        }

        private void OnLanguageChanged(object sender, System.EventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
        }
    }
}
