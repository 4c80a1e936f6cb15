/*
 * Lets the user manage the named scope settings of one selected scope compilation: adding a
 * typed-in or given scope, renaming one and deleting one, each through a bound command. Every
 * command works on SelectedCompilation and returns without change when none is selected. Selecting
 * a compilation re-sorts its scopes, and selecting a scope makes the rename and delete commands
 * re-evaluate whether they can run. Before each add or rename, the dialog's validation rule and a
 * ContainsSetting check both keep a name from being used twice in one compilation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BRAMETRA.Mvvm;
using BRAMETRA.Wpf.Controls.Dialogs;
using BRAMETRA.Wpf.Controls.Dialogs.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using Messages = BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages;
using General = BRAMETRA.X3gPlugin.OfmlConsole.Localization.General;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class ScopesViewViewModel : ViewModelBase
    {
        #region Constructor

        public ScopesViewViewModel(PluginLog log)
        {
            Log = log;
            InitializeCommands();
            InitializeDefaultScopeCompilations();
        }

        #endregion Constructor

        #region Commands

        public DelegateCommand AddNewScopeCommand { get; private set; }
        public DelegateCommand<string> AddKnownScopeCommand { get; private set; }
        public DelegateCommand<ScopeSetting> DeleteScopeCommand { get; private set; }
        public DelegateCommand<ScopeSetting> RenameScopeCommand { get; private set; }

        #endregion Commands

        #region Properties

        /// <summary>
        /// Filled once by the constructor with one compilation per enum value except Default,
        /// ordered by name; assigning a new list replaces that content.
        /// </summary>
        public List<ScopeCompilation> DefaultPlannerScopeCompilations { get; set; } = new List<ScopeCompilation>();

        public ScopeCompilationViewModel SelectedCompilation
        {
            get { return _SelectedCompilation; }
            set
            {
                // SetProperty returns true only when the value actually changes, so re-selecting
                // the same compilation does not re-sort, and a null value skips sorting.
                if (SetProperty(ref _SelectedCompilation, value))
                {
                    value?.UpdateScopesSortingCommand.Execute(null);
                }
            }
        }

        public ScopeSetting SelectedScope
        {
            get { return _SelectedScope; }
            set
            {
                if (SetProperty(ref _SelectedScope, value))
                {
                    // Raised so bound controls re-query DeleteScope_CanExecute and
                    // RenameScope_CanExecute after the selection changes.
                    DeleteScopeCommand.RaiseCanExecuteChanged();
                    RenameScopeCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private PluginLog Log { get; }

        #endregion Properties

        #region Methods

        private void InitializeCommands()
        {
            AddNewScopeCommand = new DelegateCommand(AddNewScopeCommand_Execute);
            AddKnownScopeCommand = new DelegateCommand<string>(AddKnownScopeCommand_Execute);
            DeleteScopeCommand = new DelegateCommand<ScopeSetting>(DeleteScope_Execute, DeleteScope_CanExecute);
            RenameScopeCommand = new DelegateCommand<ScopeSetting>(RenameScope_Execute, RenameScope_CanExecute);
        }

        private void InitializeDefaultScopeCompilations()
        {
            // Each enum value except Default is turned into its compilation by
            // ScopeCompilation.GetScopeCompilation before sorting by name.
            var compilations = Enum.GetValues(typeof(DefaultPlannerScopeCompilation))
                .Cast<DefaultPlannerScopeCompilation>()
                .ToList()
                .Where(x => x != DefaultPlannerScopeCompilation.Default)
                .Select(x => ScopeCompilation.GetScopeCompilation(x))
                .OrderBy(x => x.Name)
                .ToList();

            DefaultPlannerScopeCompilations.AddRange(compilations);
        }

        #region AddNewSetting

        private void AddNewScopeCommand_Execute()
        {
            if (SelectedCompilation?.Compilation == null)
            {
                return;
            }

            // The rule receives the names already in the compilation so the dialog can reject a
            // duplicate while the user types.
            var validationRule = new ScopeInputValidationRule(SelectedCompilation.Compilation.Settings.Select(x => x.Name));
            var result = TextInputDialog.Show(new InputDialogOptions(General.NewScope)
            {
                Title = Localization.Views.ScopeManagerWindow.AddNewScope,
                DefaultUserInput = string.Empty,
                Icon = InputDialogImage.NewDocument,
                OkButtonText = General.Add,
                CancelButtonText = General.Cancel,
                ValidationRule = validationRule
            },
            out string input);

            // Only a dialog result of true adds the setting; the ContainsSetting check still
            // guards against a name that slipped past the rule.
            if (result == true && !SelectedCompilation.Compilation.ContainsSetting(input))
            {
                SelectedCompilation.Compilation.AddSetting(new ScopeSetting(input));
            }
        }

        /// <summary>
        /// An empty or whitespace parameter is ignored silently, while a name already present is
        /// reported to the user through a Growl log message instead of being added twice.
        /// </summary>
        private void AddKnownScopeCommand_Execute(string scope)
        {
            if (string.IsNullOrWhiteSpace(scope))
            {
                return;
            }

            if (SelectedCompilation == null)
            {
                return;
            }

            if (SelectedCompilation.Compilation.ContainsSetting(scope))
            {
                Log.WriteMessage(Messages.ScopeIsAlreadyInList, LogLevel.Growl);
                return;
            }

            SelectedCompilation.Compilation.AddSetting(new ScopeSetting(scope));
        }

        #endregion AddNewSetting

        #region Rename Setting

        private bool RenameScope_CanExecute(ScopeSetting setting)
        {
            if (setting == null)
            {
                return false;
            }

            // True only when a compilation is selected and holds a setting with the same name, so
            // a null setting or an empty selection disables the command.
            return SelectedCompilation?.Compilation?.ContainsSetting(setting.Name) ?? false;
        }

        private void RenameScope_Execute(ScopeSetting setting)
        {
            // Checked again because Execute can be called without the binding first querying
            // CanExecute.
            if (!RenameScope_CanExecute(setting))
            {
                return;
            }

            // The setting's own name is left out so the rule accepts the current name as the
            // default input. If the user confirms it unchanged, for example "A" kept as "A",
            // ContainsSetting("A") below is true and nothing changes.
            var validationRule = new NameInputValidationRule(SelectedCompilation.Compilation.Settings.Select(x => x.Name).Where(x => x != setting.Name));
            var result = TextInputDialog.Show(new InputDialogOptions(General.NewName)
                {
                    Title = Localization.Views.ScopeManagerWindow.RenameScope,
                    DefaultUserInput = setting.Name,
                    Icon = InputDialogImage.NewDocument,
                    OkButtonText = General.Rename,
                    CancelButtonText = General.Cancel,
                    ValidationRule = validationRule
                },
                out string input);

            if (result == true && !SelectedCompilation.Compilation.ContainsSetting(input))
            {
                setting.Name = input;
                // The rename changes a property of an existing item rather than the collection, so
                // the view is refreshed to re-apply its sorting.
                SelectedCompilation.ScopesView.Refresh();
            }
        }

        #endregion Rename Setting

        #region Delete Setting

        private bool DeleteScope_CanExecute(ScopeSetting setting)
        {
            if (setting == null)
            {
                return false;
            }

            // Same rule as rename: the setting must be found by name in the selected compilation.
            return SelectedCompilation?.Compilation?.ContainsSetting(setting.Name) ?? false;
        }

        private void DeleteScope_Execute(ScopeSetting setting)
        {
            if (!DeleteScope_CanExecute(setting))
            {
                return;
            }

            // Any answer other than Yes leaves the setting in place.
            if (MessageBox.Show(string.Format(Messages.DeleteTheSettingQuestion, setting.Name),
                                Messages.DeleteSetting, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                SelectedCompilation.Compilation.RemoveSetting(setting);
            }
        }

        #endregion Delete Setting

        #endregion Methods

        #region Backing Fields

        private ScopeCompilationViewModel _SelectedCompilation;
        private ScopeSetting _SelectedScope;

        #endregion Backing Fields
    }
}
