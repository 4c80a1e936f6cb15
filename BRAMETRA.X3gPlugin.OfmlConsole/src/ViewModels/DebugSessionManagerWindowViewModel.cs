/*
 * Backs a window that lists the debug settings held by a DebugSettingsManager. From it the user
 * can create, copy, rename, delete, import and export settings, mark a quick setting, and start or
 * stop a debug session. The manager owns the settings, and this class mirrors them in an
 * observable collection of DebugSettingViewModel objects. That collection is filled once at
 * construction and is afterwards kept in step only through the manager's Cleared, SettingAdded and
 * SettingRemoved events, so commands that add or remove call the manager and never touch the
 * collection. The window binds to a name-sorted view over that collection, and session state is
 * read from the static DebugSession and pushed to a QuickDebugSessionWidget.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml;
using BRAMETRA.Wpf;
using BRAMETRA.Wpf.Controls.Dialogs;
using BRAMETRA.Wpf.Controls.Dialogs.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Widgets;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.EventArguments;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using X3g.Plugin;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class DebugSessionManagerWindowViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        /// <summary>
        /// Templates offered to AddKnownDebugSettingCommand, taken from the manager's default
        /// settings. They are never added themselves; only deep copies of them reach the manager.
        /// </summary>
        public List<BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting> KnownDebugSettings { get; } = new List<BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting>();

        private DataViewModels.DebugSettingViewModel _SelectedDebugSetting;
        /// <summary>
        /// Mirror of the manager's settings, one view model per setting. It changes only at
        /// construction and in the three manager event handlers below.
        /// </summary>
        private readonly ObservableCollection<DataViewModels.DebugSettingViewModel> _DebugSettings = new ObservableCollection<DataViewModels.DebugSettingViewModel>();

        /// <summary>
        /// The call order matters. Commands must exist before anything can set
        /// SelectedDebugSetting, because its setter raises CanExecuteChanged on them. The
        /// collection must be filled before its view is created and sorted. Events are attached
        /// after the initial fill, which copies the manager's list as it stands.
        /// </summary>
        public DebugSessionManagerWindowViewModel(BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSettingsManager debugSettings, X3g.Plugin.WindowManager windowManager, BRAMETRA.X3gPlugin.OfmlConsole.Logging.PluginLog log)
        {
            DebugSettingsManager = debugSettings;
            Log = log;
            InitializeCommands();
            InitializeDebugSettings();
            InitializeDebugSettingsView();
            InitializeKnownDebugSettings();
            AttachToDebugSettingsManagerEvents();

            // The widget's checked state starts from whether a session is already running.
            QuickDebugSessionWidget = new QuickDebugSessionWidget(windowManager);
            QuickDebugSessionWidget.IsChecked = DebugSessionIsRunning;
        }

        #region Commands

        public BRAMETRA.Mvvm.DelegateCommand CreateNewSettingCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand ExportSettingsCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand ImportSettingsCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand StopDebugSessionCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand UpdateDebugSettingsSortingCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand<BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting> AddKnownDebugSettingCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel> CopySettingCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel> DeleteSettingCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel> RenameSettingCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel> StartDebugSessionCommand { get; private set; }

        public BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel> LabelAsQuickSettingCommand { get; private set; }

        #endregion

        public ICollectionView DebugSettingsView { get; private set; }

        /// <summary>
        /// When SetProperty reports a change, the five commands that take a setting are told to
        /// re-query CanExecute, so controls bound to them enable or disable for the new selection.
        /// </summary>
        public DataViewModels.DebugSettingViewModel SelectedDebugSetting
        {
            get { return _SelectedDebugSetting; }
            set
            {
                if (SetProperty(ref _SelectedDebugSetting, value, nameof(SelectedDebugSetting)))
                {
                    CopySettingCommand.RaiseCanExecuteChanged();
                    DeleteSettingCommand.RaiseCanExecuteChanged();
                    RenameSettingCommand.RaiseCanExecuteChanged();
                    StartDebugSessionCommand.RaiseCanExecuteChanged();
                    LabelAsQuickSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// This is computed from the static DebugSession on every read, so nothing raises
        /// PropertyChanged for it by itself. The start and stop commands raise it after changing
        /// the session.
        /// </summary>
        public bool DebugSessionIsRunning =>
            BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSession.IsDebugSessionRunning();

        #region Private properties

        private BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSettingsManager DebugSettingsManager { get; }

        private BRAMETRA.X3gPlugin.OfmlConsole.Logging.PluginLog Log { get; }

        private QuickDebugSessionWidget QuickDebugSessionWidget { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Only the five commands that take a DebugSettingViewModel get a CanExecute method. The
        /// other six have none.
        /// </summary>
        private void InitializeCommands()
        {
            CreateNewSettingCommand = new BRAMETRA.Mvvm.DelegateCommand(CreateNewSetting_Execute);
            ExportSettingsCommand = new BRAMETRA.Mvvm.DelegateCommand(ExportSettings_Execute);
            ImportSettingsCommand = new BRAMETRA.Mvvm.DelegateCommand(ImportSettings_Execute);
            StopDebugSessionCommand = new BRAMETRA.Mvvm.DelegateCommand(StopDebugSession_Execute);
            UpdateDebugSettingsSortingCommand = new BRAMETRA.Mvvm.DelegateCommand(UpdateDebugSettingsSorting_Execute);
            AddKnownDebugSettingCommand = new BRAMETRA.Mvvm.DelegateCommand<Planner.Debugging.DebugSetting>(AddKnownDebugSetting_Execute);
            CopySettingCommand = new BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel>(CopySetting_Execute, CopySetting_CanExecute);
            DeleteSettingCommand = new BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel>(DeleteSetting_Execute, DeleteSetting_CanExecute);
            RenameSettingCommand = new BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel>(RenameSetting_Execute, RenameSetting_CanExecute);
            StartDebugSessionCommand = new BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel>(StartDebugSession_Execute, StartDebugSession_CanExecute);
            LabelAsQuickSettingCommand = new BRAMETRA.Mvvm.DelegateCommand<DataViewModels.DebugSettingViewModel>(LabelAsQuickSetting_Execute, LabelAsQuickSetting_CanExecute);
        }

        private void InitializeDebugSettings()
        {
            // Each setting the manager holds at this moment is wrapped once; later changes arrive
            // through the event handlers.
            foreach (var debugSetting in DebugSettingsManager.Settings)
                _DebugSettings.Add(new DataViewModels.DebugSettingViewModel(debugSetting));
        }

        private void InitializeDebugSettingsView()
        {
            // GetDefaultView returns the same view for every caller that passes this collection,
            // so the sorting set here applies to any binding on it. The view must be assigned
            // before UpdateDebugSettingsSorting_Execute runs, because that method uses it.
            DebugSettingsView = CollectionViewSource.GetDefaultView(_DebugSettings);
            UpdateDebugSettingsSorting_Execute();
        }

        private void InitializeKnownDebugSettings()
        {
            // Clearing first keeps a repeated call from duplicating the templates.
            KnownDebugSettings.Clear();
            KnownDebugSettings.AddRange(BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSettingsManager.GetDefaultDebugSettings());
        }

        private void AttachToDebugSettingsManagerEvents()
        {
            //When fired, we have to clear our collection.
            DebugSettingsManager.Cleared += DebugSettingsManager_Cleared;

            // Added and removed settings are mirrored into _DebugSettings by the handlers in the
            // Events region.
            DebugSettingsManager.SettingAdded += DebugSettingsManager_SettingAdded;
            DebugSettingsManager.SettingRemoved += DebugSettingsManager_SettingRemoved;
        }

        private void CreateNewSetting_Execute()
        {
            // The localized default name is passed through GetAvailableSettingName before the
            // setting is added. The new row appears only when the manager raises SettingAdded.
            var debugSetting = new BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting(DebugSettingsManager.GetAvailableSettingName(BRAMETRA.X3gPlugin.OfmlConsole.Localization.General.DefaultDebugSettingName));
            DebugSettingsManager.AddSetting(debugSetting);
        }

        private void ExportSettings_Execute()
        {
            // The dialog defaults to the configured file name and XML filter, and OverwritePrompt
            // asks the user before an existing file is replaced.
            var dlg = new SaveFileDialog();
            dlg.CheckFileExists = false;
            dlg.ValidateNames = true;
            dlg.OverwritePrompt = true;
            dlg.FileName = BRAMETRA.X3gPlugin.OfmlConsole.Properties.AppSettings.Default.DebugSettingsIODefaultFileName;
            dlg.Filter = BRAMETRA.X3gPlugin.OfmlConsole.Properties.AppSettings.Default.FileDialogXMLFilter;
            if (dlg.ShowDialog() == true)
            {
                // On any exception, a fixed text and the exception message are logged, a localized
                // error box is shown, and the method returns so the success message below is not
                // logged.
                try
                {
                    BRAMETRA.X3gPlugin.OfmlConsole.IO.DebugSettingsIO.Export(dlg.FileName, DebugSettingsManager.Settings);
                }
                catch (Exception ex)
                {
                    Log.WriteMessage("Export of debug settings failed!", LogLevel.Error);
                    Log.WriteMessage($"Export error: {ex.Message}", LogLevel.Error);
                    MessageBox.Show(BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DebugSettingsExportError, BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.ExportError, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                Log.WriteMessage(BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DebugSettingsExportedSuccessfully, LogLevel.Info | LogLevel.Growl);
            }
        }

        private void ImportSettings_Execute()
        {
            // CheckFileExists makes the dialog reject names of files that do not exist.
            var dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.ValidateNames = true;
            dlg.FileName = BRAMETRA.X3gPlugin.OfmlConsole.Properties.AppSettings.Default.DebugSettingsIODefaultFileName;
            dlg.Filter = BRAMETRA.X3gPlugin.OfmlConsole.Properties.AppSettings.Default.FileDialogXMLFilter;
            if (dlg.ShowDialog() == true)
            {
                List<DebugSetting> debugSettings;
                try
                {
                    debugSettings = BRAMETRA.X3gPlugin.OfmlConsole.IO.DebugSettingsIO.Import(dlg.FileName);
                    // A null or empty result only logs a warning and returns, without the success
                    // message.
                    if (debugSettings.IsNullOrEmpty())
                    {
                        Log.WriteMessage(BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DebugSettingsImportEmpty, LogLevel.Warning | LogLevel.Growl);
                        return;
                    }
                    // Each imported setting is renamed through GetAvailableSettingName before it
                    // is added. If an exception occurs partway through, the settings already added
                    // stay in the manager while the error box is shown.
                    foreach (var debugSetting in debugSettings)
                    {
                        debugSetting.Name = DebugSettingsManager.GetAvailableSettingName(debugSetting.Name);
                        DebugSettingsManager.AddSetting(debugSetting);
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteMessage("Import of debug settings failed!", LogLevel.Error);
                    Log.WriteMessage($"Import error: {ex.Message}", LogLevel.Error);
                    MessageBox.Show(BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DebugSettingsImportError, BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.ImportError, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                Log.WriteMessage(BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DebugSettingsImportedSuccessfully, LogLevel.Info | LogLevel.Growl);
            }
        }

        private void StopDebugSession_Execute()
        {
            // The widget and DebugSessionIsRunning are refreshed from the actual session state
            // rather than set to false, so they show whatever StopDebugSession left.
            BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSession.StopDebugSession(Log);
            QuickDebugSessionWidget.IsChecked = DebugSessionIsRunning;
            OnPropertyChanged(nameof(DebugSessionIsRunning));
        }

        private void UpdateDebugSettingsSorting_Execute()
        {
            // The direction comes from the user setting DebugSessionManager_SortSettingsAscend.
            // Clearing first leaves exactly one sort description, by Name, instead of stacking
            // another each time the command runs.
            var direction = BRAMETRA.X3gPlugin.OfmlConsole.Properties.UserSettings.Default.DebugSessionManager_SortSettingsAscend ? ListSortDirection.Ascending : ListSortDirection.Descending;
            DebugSettingsView.SortDescriptions.Clear();
            DebugSettingsView.SortDescriptions.Add(new SortDescription(nameof(DataViewModels.DebugSettingViewModel.Name), direction));
        }

        private void AddKnownDebugSetting_Execute(BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting debugSetting)
        {
            // The template is deep-copied so that renaming and adding change only the copy, and
            // the same template can be added again.
            debugSetting = debugSetting.DeepCopy();
            debugSetting.Name = DebugSettingsManager.GetAvailableSettingName(debugSetting.Name);
            DebugSettingsManager.AddSetting(debugSetting);
        }

        /// <summary>
        /// A null argument, or a name the manager no longer holds, disables the command. The other
        /// CanExecute methods below follow the same rule.
        /// </summary>
        private bool CopySetting_CanExecute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (debugSetting is null)
                return false;
            return DebugSettingsManager.ContainsSetting(debugSetting.Name);
        }

        private void CopySetting_Execute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            // The check is repeated here because a command can be executed without CanExecute
            // having been queried.
            if (!CopySetting_CanExecute(debugSetting))
                return;
            if (!DebugSettingsManager.TryGetSetting(debugSetting.Name, out BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting setting))
                return;
            // DeepCopy keeps changes to the copy, such as its new name, away from the original.
            // Copying "A" passes "A - " plus the localized copy suffix to GetAvailableSettingName.
            var copy = setting.DeepCopy();
            copy.Name = DebugSettingsManager.GetAvailableSettingName(debugSetting.Name + " - " + BRAMETRA.X3gPlugin.OfmlConsole.Localization.General.DefaultCopySuffix);
            DebugSettingsManager.AddSetting(copy);
        }

        private bool DeleteSetting_CanExecute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (debugSetting is null)
                return false;
            return DebugSettingsManager.ContainsSetting(debugSetting.Name);
        }

        private void DeleteSetting_Execute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (!DeleteSetting_CanExecute(debugSetting))
                return;
            // The setting is removed only after the user answers Yes. Its row then leaves the list
            // through SettingRemoved.
            if (MessageBox.Show(String.Format(BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DeleteTheSettingQuestion, debugSetting.Name), BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages.DeleteSetting, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                DebugSettingsManager.RemoveSetting(debugSetting.Name);
        }

        private bool RenameSetting_CanExecute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (debugSetting is null)
                return false;
            return DebugSettingsManager.ContainsSetting(debugSetting.Name);
        }

        private void RenameSetting_Execute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (!RenameSetting_CanExecute(debugSetting))
                return;
            // The rule receives every existing name except this setting's current one, so keeping
            // the current name passes validation.
            var nameRule = new NameInputValidationRule(DebugSettingsManager.Settings.Select(x => x.Name).Where(x => x != debugSetting.Name));
            if (TextInputDialog.Show(new InputDialogOptions(BRAMETRA.X3gPlugin.OfmlConsole.Localization.General.NewName)
            {
                Title = BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views.DebugSessionManagerWindow.RenameSetting,
                DefaultUserInput = debugSetting.Name,
                Icon = InputDialogImage.Question,
                OkButtonText = BRAMETRA.X3gPlugin.OfmlConsole.Localization.General.Rename,
                CancelButtonText = BRAMETRA.X3gPlugin.OfmlConsole.Localization.General.Cancel,
                ValidationRule = nameRule
            }, out string result) == true)
            {
                // Confirming the unchanged name makes ContainsSetting true, so nothing happens.
                // Otherwise the view model's Name is set, and Refresh re-applies the Name sort,
                // which does not update by itself when a property changes.
                if (!DebugSettingsManager.ContainsSetting(result))
                {
                    debugSetting.Name = result;
                    DebugSettingsView.Refresh();
                }
            }
        }

        private bool StartDebugSession_CanExecute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (debugSetting is null)
                return false;
            return DebugSettingsManager.ContainsSetting(debugSetting.Name);
        }

        private void StartDebugSession_Execute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (!StartDebugSession_CanExecute(debugSetting))
                return;
            // GetSetting looks the setting up by the view model's name. Afterwards the widget and
            // DebugSessionIsRunning are refreshed from the actual session state.
            BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSession.StartDebugSession(DebugSettingsManager.GetSetting(debugSetting.Name), Log);
            QuickDebugSessionWidget.IsChecked = DebugSessionIsRunning;
            OnPropertyChanged(nameof(DebugSessionIsRunning));
        }

        private bool LabelAsQuickSetting_CanExecute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (debugSetting is null)
                return false;
            return DebugSettingsManager.ContainsSetting(debugSetting.Name);
        }

        private void LabelAsQuickSetting_Execute(DataViewModels.DebugSettingViewModel debugSetting)
        {
            if (!LabelAsQuickSetting_CanExecute(debugSetting))
                return;
            // The label works as a toggle. Labelling "A" once stores "A" in the user setting;
            // labelling "A" again stores an empty string, so no setting is labelled.
            if (BRAMETRA.X3gPlugin.OfmlConsole.Properties.UserSettings.Default.DebugSessionManager_QuickSetting == debugSetting.Name)
            {
                BRAMETRA.X3gPlugin.OfmlConsole.Properties.UserSettings.Default.DebugSessionManager_QuickSetting = string.Empty;
                return;
            }
            BRAMETRA.X3gPlugin.OfmlConsole.Properties.UserSettings.Default.DebugSessionManager_QuickSetting = debugSetting.Name;
        }

        #region Events

        private void DebugSettingsManager_Cleared(object sender, EventArgs e)
        {
            // The mirror is emptied along with the manager.
            _DebugSettings.Clear();
        }

        private void DebugSettingsManager_SettingAdded(object sender, BRAMETRA.X3gPlugin.OfmlConsole.SettingsManagerChangedEventArgs<BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting> e)
        {
            // Each added setting gets a new wrapper; the sorted view places it by Name.
            _DebugSettings.Add(new DataViewModels.DebugSettingViewModel(e.Setting));
        }

        private void DebugSettingsManager_SettingRemoved(object sender, BRAMETRA.X3gPlugin.OfmlConsole.SettingsManagerChangedEventArgs<BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DebugSetting> e)
        {
            // The setting is matched by name. Only the first match is removed, and a name that is
            // not in the list is ignored.
            var debugSetting = _DebugSettings.Where(x => x.Name == e.Setting.Name).FirstOrDefault();
            if (debugSetting != null)
                _DebugSettings.Remove(debugSetting);
        }

        #endregion

        #endregion
    }
}
