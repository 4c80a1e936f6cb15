/*
 * Backs a debug console that runs typed OFML commands against the document's current item
 * instance, or against a fresh planner instance when the text starts with "/", and writes echoes
 * and results to a text log capped at a set number of lines. It also keeps a newest-first command
 * history and a chosen scope compilation used as a log filter, and stores both in user settings.
 * The constructor wires document events, then fills state in a fixed order, then subscribes to
 * scope-manager and settings events. Planner scope log messages arrive by event and go through the
 * same capped log buffer as command output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml;
using BRAMETRA.Wpf.Controls.Dialogs;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using LicenseManager = BRAMETRA.X3gPlugin.OfmlConsole.Licensing.LicenseManager;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using BRAMETRA.X3gPlugin.OfmlConsole.Views;
using OfmlConsoleView = BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views.OfmlConsoleView;
using ScopeManagerWindow = BRAMETRA.X3gPlugin.OfmlConsole.Views.ScopeManagerWindow;
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class OfmlConsoleDebugViewViewModel : ViewModelBase
    {
        /// <summary>
        /// The initialization order matters: the scope list must be filled before
        /// InitializeScopeFilterSettingsView wraps it in a view. That view must exist before
        /// RefreshScopeFilterListSorting can apply a comparer. The current instance must be set
        /// before any handler detaches from it.
        /// </summary>
        public OfmlConsoleDebugViewViewModel(IModuleAndEventProvider modules, DocumentSpace documentSpace, LicenseManager licenseManager, PluginLog log)
        {
            Modules = modules;
            LicenseManager = licenseManager;
            Log = log;
            Document = documentSpace;

            Document.CurrentOfmlItemInstanceChanged += DocumentSpace_CurrentOfmlItemInstanceChanged;
            Document.PlannerScopeLogMessageOccurred += DocumentSpace_PlannerScopeLogMessageOccurred;

            InitializeCurrentOfmlItemInstance();
            InitializeCommands();
            InitializeScopeFilterSettings();
            InitializeScopeFilterSettingsView();
            InitializeCommandHistory();

            AttachToScopeManagerEvents();
            AttachToUserSettingsEvents();
        }

        #region > Fields

        /// <summary>
        /// The instance whose CommandObjectChanged event this view model is subscribed to; only
        /// DocumentSpace_CurrentOfmlItemInstanceChanged replaces it after construction, detaching
        /// from the old one first.
        /// </summary>
        private IOfmlItemInstance _CurrentOfmlItemInstance;

        /// <summary>
        /// Holds the whole log text; AppendLineToLog keeps it at no more than LogOutputSize lines,
        /// and LogOutput exposes it as a string.
        /// </summary>
        private readonly StringBuilder _LogOutputBuilder = new StringBuilder();
        private String _OfmlCommand = string.Empty;

        /// <summary>
        /// Starts at the shared DeactivatedItem, the same object that is always the first entry of
        /// _ScopeCompilations.
        /// </summary>
        private ScopeCompilationFilterViewModel _ActiveScopeCompilation = ScopeCompilationFilterViewModel.DeactivatedItem;
        private readonly ObservableCollection<ScopeCompilationFilterViewModel> _ScopeCompilations = new ObservableCollection<ScopeCompilationFilterViewModel>();

        #endregion

        #region > Properties

        /// <summary>
        /// Newest command first, no duplicates, capped by MaxCommandHistorySize; every change is
        /// copied back into UserSettings.
        /// </summary>
        public ObservableCollection<String> CommandHistory { get; } = new ObservableCollection<String>();

        private IModuleAndEventProvider Modules { get; }
        private DocumentSpace Document { get; }
        private LicenseManager LicenseManager { get; }
        private PluginLog Log { get; }

        #endregion

        private void InitializeCurrentOfmlItemInstance()
        {
            CurrentOfmlItemInstance = Document.CurrentOfmlItemInstance;
            // Subscribing here lets CurrentOfmlItemInstance_CommandObjectChanged re-raise the
            // property change when the nested command object changes.
            CurrentOfmlItemInstance.CommandObjectChanged += CurrentOfmlItemInstance_CommandObjectChanged;
        }

        private void InitializeCommands()
        {
            ClearCommandsHistoryCommand = new DelegateCommand(ClearCommandsHistory_Execute);
            ClearLogCommand = new DelegateCommand(ClearLog_Execute);
            ConfigCommandHistorySizeCommand = new DelegateCommand(ConfigCommandHistorySize_Execute);
            ConfigLogOutputSizeCommand = new DelegateCommand(ConfigLogOutputSize_Execute);
            PrintHelpCommand = new DelegateCommand(PrintHelp_Execute);
            RefreshNULLTargetCommand = new DelegateCommand(RefreshNULLTarget_Execute);
            ShowScopeManagerCommand = new DelegateCommand(ShowScopeManager_Execute);

            DeleteCommandFromHistoryCommand = new DelegateCommand<String>(DeleteCommandFromHistory_Execute);
            ExecuteOfmlCommand = new DelegateCommand<String>(ExecuteOfmlCommand_Execute);
        }

        private void InitializeScopeFilterSettings()
        {
            // The list always begins with the deactivated entry, followed by one wrapper per scope
            // setting in the order PlannerScopes.Settings yields them.
            _ScopeCompilations.Clear();
            _ScopeCompilations.Add(ScopeCompilationFilterViewModel.DeactivatedItem);
            _ScopeCompilations.AddRange(Document.PlannerScopes.Settings.Select(x => new ScopeCompilationFilterViewModel(x)));

            // The saved selection is restored only if the stored name is non-blank and the scope
            // still exists. Otherwise, or if no wrapper carries that name, the deactivated entry
            // is chosen.
            if (!String.IsNullOrWhiteSpace(UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog) &&
                !Document.PlannerScopes.IsEmpty() &&
                Document.PlannerScopes.ContainsSetting(UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog))
            {
                ActiveScopeCompilation = _ScopeCompilations.Where(x=>x.Compilation.Name == UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog).FirstOrDefault() ?? 
                                         _ScopeCompilations.Where(x=>x.IsDeactivateOption).FirstOrDefault();
            }
            else
            {
                ActiveScopeCompilation = _ScopeCompilations.Where(x => x.IsDeactivateOption).FirstOrDefault();
            }
        }

        private void InitializeScopeFilterSettingsView()
        {
            // The default view sorts the entries for display without reordering _ScopeCompilations
            // itself.
            ScopeCompilationsView = CollectionViewSource.GetDefaultView(_ScopeCompilations);
            RefreshScopeFilterListSorting();
        }

        private void InitializeCommandHistory()
        {
            if (UserSettings.Default.OfmlConsole_CommandHistory == null)
                return;

            // Stored entries are loaded as they are and are not trimmed to MaxCommandHistorySize
            // here.
            CommandHistory.AddRange(UserSettings.Default.OfmlConsole_CommandHistory.ToListOfString());
        }

        private void AttachToScopeManagerEvents()
        {
            Document.PlannerScopes.Cleared += PlannerScopes_Cleared;
            Document.PlannerScopes.SettingAdded += PlannerScopes_SettingAdded;
            Document.PlannerScopes.SettingRemoved += PlannerScopes_SettingRemoved;
        }

        private void AttachToUserSettingsEvents()
        {
            UserSettings.Default.PropertyChanged += UserSettings_PropertyChanged;
        }

        /// <summary>
        /// AppendLine ends the buffer with a newline, so after splitting on '\n' the last element
        /// is empty and Length - 1 counts complete lines. If there are too many, the last
        /// LogOutputSize lines plus that empty tail are kept. Example with size 3 and
        /// "a\nb\nc\nd\n": 5 elements, skip 1, leaving "b\nc\nd\n". Any '\r' stays on its element,
        /// so the rejoined text keeps its line endings. Callers that append several lines pass
        /// notifyPropertyChanged only on the last one, so the UI refreshes once.
        /// </summary>
        private void AppendLineToLog(String msg, Boolean notifyPropertyChanged = false)
        {
            _LogOutputBuilder.AppendLine(msg);
            var lines = _LogOutputBuilder.ToString().Split('\n');
            if (lines.Length - 1 > LogOutputSize)
                _LogOutputBuilder.Clear().Append(String.Join("\n", lines.Skip(lines.Length - 1 - LogOutputSize)));
            if (notifyPropertyChanged)
                OnPropertyChanged(nameof(LogOutput));
        }

        #region > Commands

        #region > View

        public DelegateCommand ClearCommandsHistoryCommand { get; private set; }

        public DelegateCommand ClearLogCommand { get; private set; }

        public DelegateCommand ConfigCommandHistorySizeCommand { get; private set; }

        public DelegateCommand ConfigLogOutputSizeCommand { get; private set; }
        
        public DelegateCommand PrintHelpCommand { get; private set; }

        public DelegateCommand RefreshNULLTargetCommand { get; private set; }

        public DelegateCommand ShowScopeManagerCommand { get; private set; }

        public DelegateCommand<String> DeleteCommandFromHistoryCommand { get; private set; }

        #endregion

        #region > Planner

        public DelegateCommand<String> ExecuteOfmlCommand { get; private set; }

        #endregion

        #region > Methods

        private void ClearCommandsHistory_Execute()
        {
            // The cleared history is written to settings at once, only after the user confirms.
            if (MessageBox.Show(Messages.ClearCommandsHistoryQuestion, OfmlConsoleView.ClearCommandsHistory, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                CommandHistory.Clear();
                UserSettings.Default.OfmlConsole_CommandHistory = CommandHistory.ToStringCollection();
            }
        }

        private void ClearLog_Execute()
        {
            _LogOutputBuilder.Clear();
            OnPropertyChanged(nameof(LogOutput));
        }

        private void ConfigCommandHistorySize_Execute()
        {
            String userInput;
            // The dialog is prefilled with the current size. A value is applied only if the dialog
            // returns true and the text parses to a non-negative integer; the setter then trims
            // the history at once.
            var result = TextInputDialog.Show(new InputDialogOptions() { Title = OfmlConsoleView.CommandHistorySize, DefaultUserInput = $"{MaxCommandHistorySize}", Icon = InputDialogImage.Question, OkButtonText = General.OK, CancelButtonText = General.Cancel }, out userInput);

            if (result == true && int.TryParse(userInput, out int historySize) && historySize >= 0)
            {
                MaxCommandHistorySize = historySize;
            }
        }

        private void ConfigLogOutputSize_Execute()
        {
            String userInput;
            // Any parsed integer is stored. The log is only cut to the new size on the next
            // AppendLineToLog, and a size of 0 leaves the buffer empty after every append.
            var result = TextInputDialog.Show(new InputDialogOptions() { Title = OfmlConsoleView.LogSize, DefaultUserInput = $"{LogOutputSize}", Icon = InputDialogImage.Question, OkButtonText = General.OK, CancelButtonText = General.Cancel }, out userInput);

            if (result == true && int.TryParse(userInput, out int logSize))
            {
                LogOutputSize = logSize;
            }
        }

        private void PrintHelp_Execute()
        {
            // Product, version and build come from PlannerAppDetails. The license check runs with
            // notification and license checking both off, and if the main feature is not granted,
            // the state's description is added to the title.
            var title = PlannerAppDetails.GetDetails().OfmlConsole.Product + " " + $"v{PlannerAppDetails.GetDetails().OfmlConsole.Version} " + $"(Build: {PlannerAppDetails.GetDetails().OfmlConsole.BuildVersion})";
            if (!LicenseManager.CheckFeature(LicenseFeature.Main, out LicenseFeatureState state, alwaysShowNotLicensedNotification: false, checkLicense: false))
            {
                title = title + " - " + state.GetDisplayDiscription();
            }

            AppendLineToLog(title);
            AppendLineToLog(string.Empty);
            AppendLineToLog(Messages.HelpMsg);
            // Only this last append raises the LogOutput change, covering all four lines.
            AppendLineToLog(string.Empty, notifyPropertyChanged: true);
        }

        private void RefreshNULLTarget_Execute()
        {
            // Copies the stored setting to the document again.
            Document.UsePlannerAsNULLInstance = UserSettings.Default.OfmlConsole_UsePlannerAsNULLInstance;
        }

        private void ShowScopeManager_Execute()
        {
            // The license check here may show a notification and checks the license. The scope
            // manager opens as a modal dialog owned by the planner's main window, and the scope
            // settings are saved after it closes, whatever was changed.
            if (LicenseManager.CheckFeature(LicenseFeature.Main, out LicenseFeatureState state, alwaysShowNotLicensedNotification: true, checkLicense: true))
            {
                var window = new ScopeManagerWindow();
                window.DataContext = new ScopeManagerWindowViewModel(Document.PlannerScopes, Log);
                window.SetPlannerWindowHndl(Modules.X3gAppPublisher.GetMainWindow().Handle);
                window.ShowDialog();
                Document.PlannerScopes.SaveToUserSettings();
            }
        }

        private void DeleteCommandFromHistory_Execute(String ofmlCommand)
        {
            RemoveCommandFromHistory(ofmlCommand);
        }

        private void ExecuteOfmlCommand_Execute(String ofmlCommand)
        {
            // Null input is ignored without a log entry. Blank text or a lone "/" logs a message
            // and clears the input box.
            if (ofmlCommand == null)
                return;

            ofmlCommand = ofmlCommand.Trim();

            // check user input, if it is not empty, only / or just spaces
            if (String.IsNullOrWhiteSpace(ofmlCommand) || ofmlCommand == "/")
            {
                AppendLineToLog(Messages.CannotExecuteEmptyCommand, notifyPropertyChanged: true);
                OfmlCommand = string.Empty;
                return;
            }

            // execute ofml command for selected ofml object or use planner as fallback 
            var ofmlItemInstance = Document.CurrentOfmlItemInstance;
            // By default the document's current instance is the target.
            var ofmlCmd = new OfmlExpression(ofmlCommand);

            // keyword form the beginning can be used to select explicitly the planner
            if (ofmlCmd.Expression.StartsWith("/"))
            {
                // A leading "/" switches the target to a new PlannerApp, and the slash is cut from
                // the trimmed text. Example: "/foo()" runs "foo()" on the planner, while "foo()"
                // runs on the current instance. The history keeps the text with the slash, so
                // recalling it targets the planner again.
                ofmlItemInstance = new PlannerApp();
                ofmlCmd = new OfmlExpression(ofmlCommand.Substring(1));
            }

            // The echo and the history entry are written whether or not the license check passes;
            // only the actual call depends on it.
            AppendLineToLog($"{ofmlItemInstance.CommandObject.Name} > {ofmlCmd}");
            AppendLineToLog(Environment.NewLine, notifyPropertyChanged: true);

            // If Plugin is Licensed, execute command, otherwise message box information.
            if (LicenseManager.CheckFeature(LicenseFeature.Main, out var featState, alwaysShowNotLicensedNotification: false, checkLicense: false))
            {
                var exeResult = ofmlItemInstance.CommandObject.CallMethod(ofmlCmd);
                // The call's result is cast to String and logged as is.
                AppendLineToLog((String)exeResult);
            }
            else
            {
                AppendLineToLog(Messages.PluginNotLicensedUsepConLogin);
            }

            AppendLineToLog(Environment.NewLine, notifyPropertyChanged: true);

            // add command to history
            AddCommandToHistory(ofmlCommand);

            // reset output command string
            OfmlCommand = string.Empty;
        }

        /// <summary>
        /// Removing before inserting at index 0 moves a repeated command to the top instead of
        /// adding a second copy. Trimming then drops the oldest entries beyond the cap.
        /// </summary>
        private void AddCommandToHistory(String ofmlCommand)
        {
            RemoveCommandFromHistory(ofmlCommand);
            CommandHistory.Insert(0, ofmlCommand);
            TrimCommandHistory();
            UserSettings.Default.OfmlConsole_CommandHistory = CommandHistory.ToStringCollection();
        }

        /// <summary>
        /// Returns whether the command was found; the settings are rewritten even when nothing was
        /// removed.
        /// </summary>
        private bool RemoveCommandFromHistory(String ofmlCommand)
        {
            var removed = CommandHistory.Remove(ofmlCommand);
            UserSettings.Default.OfmlConsole_CommandHistory = CommandHistory.ToStringCollection();
            return removed;
        }

        private void TrimCommandHistory()
        {
            // Keeps the first MaxCommandHistorySize entries, which are the newest. Example: max 2
            // and 3 entries gives RemoveRange(2, 1), which drops the oldest.
            if (MaxCommandHistorySize < CommandHistory.Count) 
                CommandHistory.RemoveRange(MaxCommandHistorySize, CommandHistory.Count - MaxCommandHistorySize);
        }

        private void RefreshScopeFilterListSorting()
        {
            // If the default view is not a ListCollectionView, no custom sort is applied.
            var collectionView = ScopeCompilationsView as ListCollectionView;

            if (collectionView == null)
                return;
            
            var direction = UserSettings.Default.ScopeManager_SortCompilationsAscend ? ListSortDirection.Ascending : ListSortDirection.Descending;
            // A new comparer is built each time so it picks up the current direction setting;
            // Refresh re-sorts the existing entries.
            collectionView.CustomSort = new ScopeCompilationComparer(direction);
            ScopeCompilationsView.Refresh();
        }

        #endregion

        #endregion

        #region > Properties

        /// <summary>
        /// Builds a new string from the buffer on every read.
        /// </summary>
        public String LogOutput => _LogOutputBuilder.ToString();

        public IOfmlItemInstance CurrentOfmlItemInstance
        {
            get => _CurrentOfmlItemInstance;
            private set => SetProperty(ref _CurrentOfmlItemInstance, value, nameof(CurrentOfmlItemInstance));
        }

        public String OfmlCommand
        {
            get => _OfmlCommand;
            set => SetProperty(ref _OfmlCommand, value, nameof(OfmlCommand));
        }

        #endregion

        #region > ComboBoxes

        public ScopeCompilationFilterViewModel ActiveScopeCompilation
        {
            get => _ActiveScopeCompilation;
            set
            {
                // The setting is written only when the selection actually changes. The deactivated
                // entry is stored as an empty string, which InitializeScopeFilterSettings reads as
                // "no saved scope".
                if (SetProperty(ref _ActiveScopeCompilation, value, nameof(ActiveScopeCompilation)))
                {
                    if (value.IsDeactivateOption)
                        UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog = string.Empty;
                    else
                        UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog = value.Compilation.Name;
                }
            }
        }

        public ICollectionView ScopeCompilationsView { get; private set; }

        #endregion

        #region > Extended History Settings

        /// <summary>
        /// Read and written straight through to UserSettings; setting it does not cut the current
        /// log.
        /// </summary>
        public Int32 LogOutputSize
        {
            get => UserSettings.Default.OfmlConsole_LogOutputSize;
            set => UserSettings.Default.OfmlConsole_LogOutputSize = value;
        }

        /// <summary>
        /// Unlike LogOutputSize, setting this trims the history at once.
        /// </summary>
        public Int32 MaxCommandHistorySize
        {
            get => UserSettings.Default.OfmlConsole_CommandHistorySize;
            set
            {
                UserSettings.Default.OfmlConsole_CommandHistorySize = value;
                TrimCommandHistory();
            }
        }

        #endregion

        #region > Event Handling

        private void DocumentSpace_CurrentOfmlItemInstanceChanged(Object sender, CurrentOfmlItemInstanceChangedEventArgs e)
        {
            // The old instance is detached before the swap so its CommandObjectChanged no longer
            // reaches this view model, and the new one is attached after.
            CurrentOfmlItemInstance.CommandObjectChanged -= CurrentOfmlItemInstance_CommandObjectChanged;
            CurrentOfmlItemInstance = e.OfmlItemInstance;
            CurrentOfmlItemInstance.CommandObjectChanged += CurrentOfmlItemInstance_CommandObjectChanged;
        }

        private void DocumentSpace_PlannerScopeLogMessageOccurred(Object sender, LogEventArgs e)
        {
            // Each scope message is written as "[Level][Scope]: Message" and refreshes the log on
            // its own.
            AppendLineToLog($"[{e.Level}][{e.Scope}]: {e.Message}", notifyPropertyChanged: true);
        }

        private void CurrentOfmlItemInstance_CommandObjectChanged(Object sender, CommandObjectChangedEventArgs e)
        {
            // Re-raises the property change so bindings read the changed command object through
            // the same instance.
            OnPropertyChanged(nameof(CurrentOfmlItemInstance));
        }

        private void PlannerScopes_Cleared(Object sender, EventArgs e)
        {
            _ScopeCompilations.Clear();
            // Restores the list to its minimal form: only the deactivated entry.
            _ScopeCompilations.Add(ScopeCompilationFilterViewModel.DeactivatedItem);
        }

        private void PlannerScopes_SettingAdded(Object sender, SettingsManagerChangedEventArgs<ScopeCompilation> e)
        {
            // New entries are added at the end; the view's custom sort places them.
            _ScopeCompilations.Add(new ScopeCompilationFilterViewModel(e.Setting));
        }

        private void PlannerScopes_SettingRemoved(Object sender, SettingsManagerChangedEventArgs<ScopeCompilation> e)
        {
            // Matching is by compilation name.
            var vm = _ScopeCompilations.Where(x => x.Compilation.Name == e.Setting.Name).FirstOrDefault();

            if (vm != null)
            {
                // If the removed entry is selected, the selection moves to the deactivated entry
                // first, which also clears the saved name, so the selection never points at a
                // removed entry.
                if (ActiveScopeCompilation == vm)
                    ActiveScopeCompilation = _ScopeCompilations.Where(x => x.IsDeactivateOption).First();

                _ScopeCompilations.Remove(vm);
            }
        }

        private void UserSettings_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Only the sort-direction setting triggers a re-sort.
            if (e.PropertyName == nameof(UserSettings.Default.ScopeManager_SortCompilationsAscend))
                RefreshScopeFilterListSorting();
        }

        #endregion

        /// <summary>
        /// Orders scope entries for the view. Entries with the same Id are equal, and the
        /// deactivated entry comes before all others in either direction. The rest are ordered by
        /// name with String.Compare, ascending or descending. The non-generic overload uses "as",
        /// so objects of other types become null.
        /// </summary>
        private class ScopeCompilationComparer : IComparer, IComparer<ScopeCompilationFilterViewModel>
        {
            internal ScopeCompilationComparer(ListSortDirection sortDirection)
            {
                SortDirection = sortDirection;
            }

            private ListSortDirection SortDirection { get; }

            public Int32 Compare(Object x, Object y)
            {
                ScopeCompilationFilterViewModel vmA = x as ScopeCompilationFilterViewModel;
                ScopeCompilationFilterViewModel vmB = y as ScopeCompilationFilterViewModel;

                return Compare(x: vmA, y: vmB);
            }

            public Int32 Compare(ScopeCompilationFilterViewModel x, ScopeCompilationFilterViewModel y)
            {
                // If either side is null, the result is always -1, placing x first.
                if (x != null && y != null)
                {
                    if (x.Id.Equals(y.Id))
                        return 0;

                    if (x.IsDeactivateOption)
                        return -1;

                    if (y.IsDeactivateOption)
                        return 1;

                    switch (SortDirection)
                    {
                        case ListSortDirection.Ascending:
                            return String.Compare(x.Compilation.Name, y.Compilation.Name);
                        default:
                            return String.Compare(y.Compilation.Name, x.Compilation.Name);
                    }
                }

                else
                    return -1;
            }
        }
    }
}
