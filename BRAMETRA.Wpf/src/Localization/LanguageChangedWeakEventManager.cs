/*
 * Lets listeners such as LocalizedData receive LocalizationManager.LanguageChanged without the
 * manager's event holding a strong reference to them, following the WPF WeakEventManager pattern.
 */
using System.Windows;

namespace BRAMETRA.Wpf.Localization
{
    public class LanguageChangedWeakEventManager : WeakEventManager
    {
        public static void AddListener(LocalizationManager source, IWeakEventListener listener)
        {
            CurrentManager.ProtectedAddListener(source, listener);
        }

        public static void RemoveListener(LocalizationManager source, IWeakEventListener listener)
        {
            CurrentManager.ProtectedRemoveListener(source, listener);
        }

        protected override void StartListening(object source)
        {
            ((LocalizationManager)source).LanguageChanged += OnLanguageChanged;
        }

        protected override void StopListening(object source)
        {
            ((LocalizationManager)source).LanguageChanged -= OnLanguageChanged;
        }

        private static LanguageChangedWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof(LanguageChangedWeakEventManager);
                var manager = GetCurrentManager(managerType) as LanguageChangedWeakEventManager;
                if (manager is null)
                {
                    manager = new LanguageChangedWeakEventManager();
                    SetCurrentManager(managerType, manager);
                }
                return manager;
            }
        }

        private void OnLanguageChanged(object sender, LanguageChangedEventArgs e)
        {
            DeliverEvent(sender, e);
        }
    }
}
