/*
 * Wraps a ScopeCompilation for binding. It copies the compilation's settings into an observable
 * collection and exposes that collection's default view, sorted by scope Name. It then mirrors the
 * compilation's Cleared, SettingAdded and SettingRemoved events into the collection. The sort
 * direction comes from a user setting and is reapplied through UpdateScopesSortingCommand.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

using BRAMETRA.Mvvm;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
    public class ScopeCompilationViewModel : ViewModelBase
    {
        #region Fields (1) 

        /// <summary>
        /// The view reads this collection, not Compilation.Settings, so it only changes through the
        /// event handlers below.
        /// </summary>
        private readonly ObservableCollection<ScopeSetting> _Scopes = new ObservableCollection<ScopeSetting>();

        #endregion Fields

        #region Constructors (1) 

        public ScopeCompilationViewModel(ScopeCompilation compilation)
        {
            Compilation = compilation;
            _Scopes = new ObservableCollection<ScopeSetting>(Compilation.Settings);

            // Order matters: the command is created first, then the view, which
            // UpdateScopesSorting_Execute sorts and so must exist first. Event hooks come last.
            InitializeCommands();
            InitializeScopesView();
            AttachToScopeCompilationEvents();
        }

        #endregion Constructors

        #region Properties (3) 

        public DelegateCommand UpdateScopesSortingCommand { get; private set; }
        public string Name
        {
            get => Compilation.Name;
            // The name is stored only in the compilation: the setter writes it there through
            // setPropertyAction and the getter reads it back.
            set => SetProperty(Name, value,
                               setPropertyAction: () => Compilation.Name = value,
                               propertyNames: nameof(Name));
        }
        public ICollectionView ScopesView { get; private set; }

        #endregion Properties

        #region Members (6) 

        // Public Members (1) 

        public ScopeCompilation Compilation { get; }

        // Private Members (5) 

        private void InitializeCommands()
        {
            UpdateScopesSortingCommand = new DelegateCommand(UpdateScopesSorting_Execute);
        }
        private void InitializeScopesView()
        {
            // GetDefaultView returns the shared default view for this collection, so other
            // bindings to the same collection see the same sort.
            ScopesView = CollectionViewSource.GetDefaultView(_Scopes);

            UpdateScopesSorting_Execute();
        }
        private void AttachToScopeCompilationEvents()
        {
            Compilation.Cleared += Compilation_Cleared;
            Compilation.SettingAdded += Compilation_SettingAdded;
            Compilation.SettingRemoved += Compilation_SettingRemoved;
        }
        /// <summary>
        /// The direction is read from settings on every call. Clearing first leaves exactly one
        /// sort rule, on the scope settings' Name property, however often this runs.
        /// </summary>
        private void UpdateScopesSorting_Execute()
        {
            var sortDirection = UserSettings.Default.ScopeManager_SortScopesAscend
                                    ? ListSortDirection.Ascending
                                    : ListSortDirection.Descending;

            ScopesView.SortDescriptions.Clear();
            ScopesView.SortDescriptions.Add(new SortDescription("Name", sortDirection));
        }
        /// <summary>
        /// Mirrors the compilation's Cleared event by emptying the bound list.
        /// </summary>
        private void Compilation_Cleared(object sender, System.EventArgs e)
        {
            _Scopes.Clear();
        }
        private void Compilation_SettingAdded(object sender, SettingsManagerChangedEventArgs<ScopeSetting> e)
        {
            _Scopes.Add(e.Setting);
        }
        private void Compilation_SettingRemoved(object sender, SettingsManagerChangedEventArgs<ScopeSetting> e)
        {
            // Removing a setting that is not in the list does nothing, since
            // ObservableCollection.Remove just returns false.
            _Scopes.Remove(e.Setting);
        }

        #endregion Members
    }
}
