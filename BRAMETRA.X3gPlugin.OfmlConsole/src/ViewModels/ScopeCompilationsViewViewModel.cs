/*
 * Keeps an observable list of ScopeCompilationViewModel wrappers in step with the compilations
 * held by a ScopeManager, shows them through a name-sorted ICollectionView, and exposes commands
 * to create, copy, rename, delete, import and export them. Create, copy, import, add-default and
 * delete act on the ScopeManager, and the list itself changes only in the handlers for the
 * manager's Cleared, SettingAdded and SettingRemoved events. Rename is the exception: it sets the
 * new name on the wrapper and refreshes the view. The constructor fills the list from the
 * manager's Settings before it subscribes to those events.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Wpf.Controls.Dialogs;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using Microsoft.Win32;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class ScopeCompilationsViewViewModel : ViewModelBase
    {
        public ScopeCompilationsViewViewModel(ScopeManager scopeManager, PluginLog log)
        {
            ScopeManager = scopeManager;
            Log = log;

            // Commands are created first so the command properties are already set when anything
            // assigns SelectedCompilation, whose setter calls RaiseCanExecuteChanged on them.
            InitializeCommands();
            InitializeScopeCompilations();
            // The view must be built after the list is filled and before sorting, because
            // UpdateScopeCompilationsSorting_Execute writes to ScopeCompilationsView.
            InitializeScopeCompilationsView();
            InitializeDefaultScopeCompilations();
            AttachToScopeManagerEvents();
        }

        public DelegateCommand CreateNewScopeCompilationCommand { get; private set; }
        public DelegateCommand ExportScopesCommand { get; private set; }
        public DelegateCommand ImportScopesCommand { get; private set; }
        public DelegateCommand UpdateScopeCompilationsSortingCommand { get; private set; }
        public DelegateCommand<ScopeCompilation> AddDefaultScopeCompilationCommand { get; private set; }
        public DelegateCommand<ScopeCompilationViewModel> CopyScopeCompilationCommand { get; private set; }
        public DelegateCommand<ScopeCompilationViewModel> DeleteScopeCompilationCommand { get; private set; }
        public DelegateCommand<ScopeCompilationViewModel> RenameScopeCompilationCommand { get; private set; }

        /// <summary>
        /// The default view of _ScopeCompilations, so the sort set here also applies to any control
        /// bound straight to that collection.
        /// </summary>
        public ICollectionView ScopeCompilationsView { get; private set; }

        /// <summary>
        /// Templates offered to the user; AddDefaultScopeCompilationCommand receives one of these
        /// and adds a deep copy, never the template itself.
        /// </summary>
        public List<ScopeCompilation> DefaultScopeCompilations { get; } = new List<ScopeCompilation>();

        public ScopeCompilationViewModel SelectedCompilation
        {
            get => _SelectedCompilation;

            set
            {
                // The dependent commands are re-evaluated only when SetProperty reports that the
                // value actually changed.
                if (SetProperty(ref _SelectedCompilation, value, nameof(SelectedCompilation)))
                {
                    CopyScopeCompilationCommand.RaiseCanExecuteChanged();
                    DeleteScopeCompilationCommand.RaiseCanExecuteChanged();
                    RenameScopeCompilationCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private ScopeCompilationViewModel _SelectedCompilation = null;

        /// <summary>
        /// Filled once from ScopeManager.Settings, then changed only by the ScopeManager event
        /// handlers at the end of the class.
        /// </summary>
        private readonly ObservableCollection<ScopeCompilationViewModel> _ScopeCompilations = new ObservableCollection<ScopeCompilationViewModel>();


        private ScopeManager ScopeManager { get; }
        private PluginLog Log { get; }


        private void InitializeCommands()
        {
            CreateNewScopeCompilationCommand = new DelegateCommand(CreateNewScopeCompilation_Execute);
            ExportScopesCommand = new DelegateCommand(ExportScopes_Execute);
            ImportScopesCommand = new DelegateCommand(ImportScopes_Execute);
            UpdateScopeCompilationsSortingCommand = new DelegateCommand(UpdateScopeCompilationsSorting_Execute);
            AddDefaultScopeCompilationCommand = new DelegateCommand<ScopeCompilation>(AddDefaultScopeCompilation_Execute);
            CopyScopeCompilationCommand = new DelegateCommand<ScopeCompilationViewModel>(CopyScopeCompilation_Execute, CopyScopeCompilation_CanExecute);
            DeleteScopeCompilationCommand = new DelegateCommand<ScopeCompilationViewModel>(DeleteScopeCompilation_Execute, DeleteScopeCompilation_CanExecute);
            RenameScopeCompilationCommand = new DelegateCommand<ScopeCompilationViewModel>(RenameScopeCompilation_Execute, RenameScopeCompilation_CanExecute);
        }

        private void InitializeScopeCompilations()
        {
            foreach (ScopeCompilation compilation in ScopeManager.Settings)
            {
                _ScopeCompilations.Add(new ScopeCompilationViewModel(compilation));
            }
        }

        private void InitializeScopeCompilationsView()
        {
            ScopeCompilationsView = CollectionViewSource.GetDefaultView(_ScopeCompilations);
            UpdateScopeCompilationsSorting_Execute();
        }

        private void InitializeDefaultScopeCompilations()
        {
            DefaultScopeCompilations.Clear();
            DefaultScopeCompilations.AddRange(ScopeManager.GetDefaultPlannerScopeCompilations());
        }

        private void AttachToScopeManagerEvents()
        {
            ScopeManager.Cleared += ScopeManager_Cleared;
            ScopeManager.SettingAdded += ScopeManager_SettingAdded;
            ScopeManager.SettingRemoved += ScopeManager_SettingRemoved;
        }

        private void CreateNewScopeCompilation_Execute()
        {
            // Every add path in this class passes the name through GetAvailableSettingName before
            // calling AddSetting.
            string availableName = ScopeManager.GetAvailableSettingName(General.DefaultScopeCompilationName);
            ScopeCompilation compilation = new ScopeCompilation(availableName);
            // No wrapper is added here; the list gains the entry in ScopeManager_SettingAdded when
            // the manager reports the addition.
            ScopeManager.AddSetting(compilation);
        }

        private void ExportScopes_Execute()
        {
            SaveFileDialog dialog = new SaveFileDialog();

            // The target file may not exist yet, so it is not required; OverwritePrompt asks
            // before an existing file is replaced.
            dialog.CheckFileExists = false;
            dialog.ValidateNames = true;
            dialog.OverwritePrompt = true;
            dialog.FileName = AppSettings.Default.ScopesIODefaultFileName;
            dialog.Filter = AppSettings.Default.FileDialogXMLFilter;

            if (dialog.ShowDialog() == true)
            {
                try
                {
                    ScopeCompilationIO.Export(dialog.FileName, ScopeManager.Settings);
                }
                catch (System.Exception ex)
                {
                    Log.WriteMessage("Export of scopes failed!", LogLevel.Error);
                    Log.WriteMessage("Export error: " + ex.Message, LogLevel.Error);

                    MessageBox.Show(Messages.ScopesExportError, Messages.ExportError, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Returning here keeps the success message below from being logged after a
                    // failure.
                    return;
                }

                Log.WriteMessage(Messages.ScopesExportedSuccessfully, LogLevel.Info | LogLevel.Growl);
            }
        }

        private void ImportScopes_Execute()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.CheckFileExists = true;
            dialog.ValidateNames = true;
            dialog.FileName = AppSettings.Default.ScopesIODefaultFileName;
            dialog.Filter = AppSettings.Default.FileDialogXMLFilter;

            if (dialog.ShowDialog() == true)
            {
                try
                {
                    List<ScopeCompilation> compilations = ScopeCompilationIO.Import(dialog.FileName);

                    // A null or empty result adds nothing, logs a warning and skips the success
                    // message.
                    if (compilations.IsNullOrEmpty())
                    {
                        Log.WriteMessage(Messages.ScopesImportEmpty, LogLevel.Warning | LogLevel.Growl);
                        return;
                    }

                    foreach (ScopeCompilation compilation in compilations)
                    {
                        // Each imported compilation is renamed before it is added; if an exception
                        // is thrown partway, the compilations already added stay in the manager.
                        compilation.Name = ScopeManager.GetAvailableSettingName(compilation.Name);
                        ScopeManager.AddSetting(compilation);
                    }
                }
                catch (System.Exception ex)
                {
                    Log.WriteMessage("Import of scopes failed!", LogLevel.Error);
                    Log.WriteMessage("Import error: " + ex.Message, LogLevel.Error);

                    MessageBox.Show(Messages.ScopesImportError, Messages.ImportError, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                Log.WriteMessage(Messages.ScopesImportedSuccessfully, LogLevel.Info | LogLevel.Growl);
            }
        }

        private void UpdateScopeCompilationsSorting_Execute()
        {
            // The direction is re-read from the user setting on every run, so running this command
            // again after that setting changes applies the new order.
            ListSortDirection direction = UserSettings.Default.ScopeManager_SortCompilationsAscend ? ListSortDirection.Ascending : ListSortDirection.Descending;

            // Clearing first keeps exactly one sort description, by Name, on the view.
            ScopeCompilationsView.SortDescriptions.Clear();
            ScopeCompilationsView.SortDescriptions.Add(new SortDescription(nameof(ScopeCompilationViewModel.Name), direction));
        }

        private void AddDefaultScopeCompilation_Execute(ScopeCompilation compilation)
        {
            // Copying leaves the template in DefaultScopeCompilations untouched, so it can be
            // added again later.
            ScopeCompilation copy = compilation.DeepCopy();
            copy.Name = ScopeManager.GetAvailableSettingName(compilation.Name);

            ScopeManager.AddSetting(copy);
        }

        private bool CopyScopeCompilation_CanExecute(ScopeCompilationViewModel compilation)
        {
            if (compilation == null)
                return false;

            // Returns false for null, otherwise true only while the manager holds a setting with
            // the wrapper's name; the delete and rename checks below follow the same rule.
            return ScopeManager.ContainsSetting(compilation.Name);
        }

        private void CopyScopeCompilation_Execute(ScopeCompilationViewModel compilation)
        {
            // The check is repeated because Execute can be called without the binding first
            // querying CanExecute.
            if (!CopyScopeCompilation_CanExecute(compilation))
                return;

            // If the lookup fails despite the check above, the copy is silently dropped.
            if (!ScopeManager.TryGetSetting(compilation.Name, out ScopeCompilation obj))
                return;

            ScopeCompilation copy = obj.DeepCopy();
            // For a compilation named "Desk", the candidate is "Desk - " plus the copy suffix, and
            // that candidate then goes through GetAvailableSettingName.
            copy.Name = ScopeManager.GetAvailableSettingName(compilation.Name + " - " + General.DefaultCopySuffix);

            ScopeManager.AddSetting(copy);
        }

        private bool DeleteScopeCompilation_CanExecute(ScopeCompilationViewModel compilation)
        {
            if (compilation == null)
                return false;

            return ScopeManager.ContainsSetting(compilation.Name);
        }

        private void DeleteScopeCompilation_Execute(ScopeCompilationViewModel compilation)
        {
            if (!DeleteScopeCompilation_CanExecute(compilation))
                return;

            // The compilation is removed only if the user answers Yes; its wrapper then leaves the
            // list in ScopeManager_SettingRemoved.
            if (MessageBox.Show(string.Format(Messages.DeleteTheSettingQuestion, compilation.Name),
                Messages.DeleteSetting, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                ScopeManager.RemoveSetting(compilation.Name);
        }

        private bool RenameScopeCompilation_CanExecute(ScopeCompilationViewModel compilation)
        {
            if (compilation == null)
                return false;

            return ScopeManager.ContainsSetting(compilation.Name);
        }

        private void RenameScopeCompilation_Execute(ScopeCompilationViewModel compilation)
        {
            if (!RenameScopeCompilation_CanExecute(compilation))
                return;

            // The name being renamed is left out of the names the rule checks, so the current name
            // itself passes validation.
            NameInputValidationRule rule = new NameInputValidationRule(ScopeManager.Settings.Select(x => x.Name).Where(x => x != compilation.Name));

            if (TextInputDialog.Show(new InputDialogOptions(General.NewName)
            {
                Title = Localization.Views.ScopeManagerWindow.RenameScopeCompilation,
                DefaultUserInput = compilation.Name,
                Icon = InputDialogImage.Sorting,
                OkButtonText = General.Rename,
                CancelButtonText = General.Cancel,
                ValidationRule = rule
            },
                out string result) == true)
            {
                // A name the manager already holds changes nothing; for example, renaming "A" to
                // "A" passes the rule but fails this check and is skipped.
                if (!ScopeManager.ContainsSetting(result))
                {
                    // Keeps the user setting that names the active planner scope for logging
                    // pointing at this compilation after the rename.
                    if (UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog == compilation.Name)
                        UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog = result;

                    compilation.Name = result;
                    // Name changed on the wrapper in place, so the view is refreshed to re-apply
                    // the sort by name.
                    ScopeCompilationsView.Refresh();
                }
            }
        }


        private void ScopeManager_Cleared(object sender, System.EventArgs e)
        {
            // Drops every wrapper when the manager reports it has been cleared.
            _ScopeCompilations.Clear();
        }

        private void ScopeManager_SettingAdded(object sender, SettingsManagerChangedEventArgs<ScopeCompilation> e)
        {
            _ScopeCompilations.Add(new ScopeCompilationViewModel(e.Setting));
        }

        private void ScopeManager_SettingRemoved(object sender, SettingsManagerChangedEventArgs<ScopeCompilation> e)
        {
            // Wrappers are matched by name and only the first match is removed; if none matches,
            // the list is left as it is.
            ScopeCompilationViewModel viewModel = _ScopeCompilations.FirstOrDefault(x => x.Name == e.Setting.Name);
            
            if (viewModel != null)
                _ScopeCompilations.Remove(viewModel);
        }
    }
}
