/*
 * Pairs a compilations view with a scopes view and keeps the scopes view's SelectedCompilation
 * equal to the compilations view's selection. Only the compilations view is given the
 * ScopeManager; the scopes view gets its compilation solely through this forwarding.
 */
using BRAMETRA.Ofml;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class ScopeManagerWindowViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        public ScopeManagerWindowViewModel(ScopeManager scopeManager, PluginLog log)
        {
            ScopeCompilations = new ScopeCompilationsViewViewModel(scopeManager, log);
            Scopes = new ScopesViewViewModel(log);
            ScopeCompilations.PropertyChanged += ScopeCompilations_PropertyChanged;
        }

        public ScopeCompilationsViewViewModel ScopeCompilations { get; }

        public ScopesViewViewModel Scopes { get; }

        private void ScopeCompilations_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored. The value is read back from
            // ScopeCompilations, because PropertyChangedEventArgs carries only the property name.
            if (e.PropertyName == nameof(ScopeCompilationsViewViewModel.SelectedCompilation))
                Scopes.SelectedCompilation = ScopeCompilations.SelectedCompilation;
        }
    }
}
