/*
 * Keeps a list of method signature view models that mirrors the document's method manager, and
 * shows it through a collection view that is sorted, optionally grouped and filtered according to
 * the filter text and user settings. Commands to add, edit, delete, import and export act only on
 * the method manager. Its Cleared, SettingAdded and SettingRemoved events are what update the
 * local collection afterwards. When the setting that limits methods to the current OFML element is
 * on, the filter is rebuilt whenever the current item instance or its command object changes. The
 * CommandObjectChanged subscription moves to each new instance. Paste turns a signature into an
 * OFML expression and hands it to PasteOfmlExpression subscribers.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.EventArguments;
using BRAMETRA.X3gPlugin.OfmlConsole.Views;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using BRAMETRA.Ofml;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    /// <summary>
    /// ViewModel for Class OfmlConsoleMethodsViewViewModel.
    /// </summary>
	public class OfmlConsoleMethodsViewViewModel : ViewModelBase
    {
        #region -- Public Events --
        /// <summary>
        /// Is raised whenever an OFML-expression has to be pasted.
        /// </summary>
        public event EventHandler<OfmlExpressionEventArgs> PasteOfmlExpression;
        #endregion

        #region -- Public Commands --
        /// <summary>
        /// The add new method signature command.
        /// </summary>
        public DelegateCommand AddNewMethodSignatureCommand { get; private set; }
        /// <summary>
        /// Command for clearing the method signature filter.
        /// </summary>
        public DelegateCommand ClearMethodSignatureFilterCommand { get; private set; }
        /// <summary>
        /// The edit method signature command.
        /// </summary>
        public DelegateCommand<MethodSignatureViewModel> EditMethodSignatureCommand { get; private set; }
        /// <summary>
        /// The export methods command.
        /// </summary>
        public DelegateCommand ExportMethodsCommand { get; private set; }
        /// <summary>
        /// The import methods command.
        /// </summary>
        public DelegateCommand ImportMethodsCommand { get; private set; }
        /// <summary>
        /// The update methods view filter command.
        /// </summary>
        public DelegateCommand UpdateMethodsFilterCommand { get; private set; }
        /// <summary>
        /// The update methods view grouping command.
        /// </summary>
        public DelegateCommand UpdateMethodsGroupingCommand { get; private set; }
        /// <summary>
        /// The update methods view sorting command.
        /// </summary>
        public DelegateCommand UpdateMethodsSortingCommand { get; private set; }

        #region -- Method signature commands --
        /// <summary>
        /// The delete method command.
        /// </summary>
        public DelegateCommand<MethodSignatureViewModel> DeleteMethodCommand { get; private set; }
        /// <summary>
        /// The paste method command.
        /// </summary>
        public DelegateCommand<MethodSignatureViewModel> PasteMethodCommand { get; private set; }
        #endregion

        #endregion

        #region -- Public Properties --
        // Collection for the MethodSignatures as an aggregated ICollectionView
        public ICollectionView MethodSignaturesView { get; private set; }

        #region -- Data binding --
        // Backing field for selected MethodSignature
        private MethodSignatureViewModel _SelectedMethodSignature;
        // Selected MethodSignature in the MethodSignatures view
        public MethodSignatureViewModel SelectedMethodSignature
        {
            get { return _SelectedMethodSignature; }
            set
            {
                // Only a real change re-queries the delete and edit commands, so bound controls
                // re-check CanExecute with their current parameter.
                if (SetProperty(ref _SelectedMethodSignature, value, nameof(SelectedMethodSignature)))
                {
                    DeleteMethodCommand.RaiseCanExecuteChanged();
                    EditMethodSignatureCommand.RaiseCanExecuteChanged();
                }
            }
        }
        // Backing field for the method signature filter
        private string _MethodSignatureFilter = String.Empty;
        /// <summary>
        /// The filter for methods in the MethodSignature view.
        /// </summary>
        public String MethodSignatureFilter
        {
            get { return _MethodSignatureFilter; }
            set
            {
                // Each accepted change rebuilds the view filter at once, so typing and
                // UpdateMethodsFilterCommand end in the same method.
                if (SetProperty(ref _MethodSignatureFilter, value, nameof(MethodSignatureFilter)))
                { UpdateMethodsFilter_Execute(); }
            }
        }
        #endregion
        #endregion

        #region -- Private Properties --
        /// <summary>
        /// Gets the modules.
        /// </summary>
        private IModuleAndEventProvider Modules { get; }
        /// <summary>
        /// Gets the current document space.
        /// </summary>
        private DocumentSpace Document { get; }
        /// <summary>
        /// Gets the plugin log.
        /// </summary>
        private PluginLog Log { get; }
        #endregion

        #region -- Private fields --
        // The OFML item instance whose command object changes are observed.
        private IOfmlItemInstance _CurrentOfmlItemInstance;
        // Collection containing all method signatures.
        private readonly ObservableCollection<MethodSignatureViewModel> _MethodSignatures = new ObservableCollection<MethodSignatureViewModel>();
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OfmlConsoleMethodsViewViewModel"/> class.
        /// </summary>
        /// <param name="modules"> The modules <see cref="IModuleAndEventProvider"/>.</param>
        /// <param name="documentSpace">The document space.</param>
        /// <param name="log">The log.</param>
        public OfmlConsoleMethodsViewViewModel(IModuleAndEventProvider modules, DocumentSpace documentSpace, PluginLog log)
        {
            Modules = modules;
            Document = documentSpace;
            Log = log;

            // Commands are created first because the SelectedMethodSignature setter raises
            // CanExecuteChanged on them.
            InitializeCommands();
            InitializeMethodSignatures();
            // The view is built after the collection is filled and before any event is attached,
            // because the filter, sorting and grouping methods all dereference
            // MethodSignaturesView.
            InitializeMethodSignaturesView();
            AttachToDocumentSpaceEvents();
            AttachToMethodManagerEvents();

            // The instance is dereferenced at once, so the document space must already have a
            // current item instance when this view model is constructed.
            _CurrentOfmlItemInstance = documentSpace.CurrentOfmlItemInstance;
            _CurrentOfmlItemInstance.CommandObjectChanged += CurrentOfmlItemInstance_CommandObjectChanged;
        }


        #region -- Initialize --
        private void InitializeCommands()
        {
            AddNewMethodSignatureCommand = new DelegateCommand(AddNewMethodSignature_Execute);
            ClearMethodSignatureFilterCommand = new DelegateCommand(ClearMethodSignatureFilter_Execute);
            // Edit and delete get a CanExecute check that the manager still holds a setting with
            // the item's name. Paste has no such check.
            EditMethodSignatureCommand = new DelegateCommand<MethodSignatureViewModel>(EditMethodSignature_Execute, EditMethodSignature_CanExecute);
            ExportMethodsCommand = new DelegateCommand(ExportMethods_Execute);
            ImportMethodsCommand = new DelegateCommand(ImportMethods_Execute);
            UpdateMethodsFilterCommand = new DelegateCommand(UpdateMethodsFilter_Execute);
            UpdateMethodsGroupingCommand = new DelegateCommand(UpdateMethodsGrouping_Execute);
            UpdateMethodsSortingCommand = new DelegateCommand(UpdateMethodsSorting_Execute);

            #region -- Method signature commands --
            DeleteMethodCommand = new DelegateCommand<MethodSignatureViewModel>(DeleteMethod_Execute, DeleteMethod_CanExecute);
            PasteMethodCommand = new DelegateCommand<MethodSignatureViewModel>(PasteMethod_Execute);
            #endregion
        }

        /// <summary>
        /// Initializes the <see cref="_MethodSignatures"/> collection.
        /// </summary>
        private void InitializeMethodSignatures()
        {
            // Each existing setting is wrapped once here. Later additions arrive only through the
            // SettingAdded handler.
            foreach (var method in Document.MethodManager.Settings)
            { _MethodSignatures.Add(new MethodSignatureViewModel(method)); }
        }

        /// <summary>
        /// Initializes the <see cref="MethodSignaturesView"/> collection.
        /// </summary>
        private void InitializeMethodSignaturesView()
        {
            // Initialize the ICollectionView for the collection of method signatures
            MethodSignaturesView = CollectionViewSource.GetDefaultView(_MethodSignatures);
            // Sorting and grouping come from user settings. No filter is set here, so it is first
            // applied when the filter text or the current item or command object changes.
            UpdateMethodsSorting_Execute();
            UpdateMethodsGrouping_Execute();
        }

        #region -- Handle Event AddHandler --
        private void AttachToDocumentSpaceEvents()
        { Document.CurrentOfmlItemInstanceChanged += Document_CurrentOfmlItemInstanceChanged; }

        private void AttachToMethodManagerEvents()
        {
            // After construction, these handlers are the only code that changes _MethodSignatures.
            // Commands edit the manager, and the manager's events update the collection.
            Document.MethodManager.Cleared += MethodManager_Cleared;
            Document.MethodManager.SettingAdded += MethodManager_SettingAdded;
            Document.MethodManager.SettingRemoved += MethodManager_SettingRemoved;
        }

        #endregion
        #endregion

        private void AddNewMethodSignature_Execute()
        {
            // Passing null opens the dialog for a new signature. A null result means the dialog
            // was cancelled or the name was rejected. AddSetting raises SettingAdded, which
            // appends the new view model.
            var method = EditMethodSignature(null, Localization.Views.OfmlConsoleEditMethodWindow.Title_Add);
            if (method != null) Document.MethodManager.AddSetting(method);
        }

        private void ClearMethodSignatureFilter_Execute()
        {
            // Going through the property raises PropertyChanged. An empty string then clears the
            // filter unless the availability setting is on.
            MethodSignatureFilter = String.Empty;
        }

        /// <summary>
        /// Validates given Method Signature if it can be edited
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        private bool EditMethodSignature_CanExecute(MethodSignatureViewModel method)
        {
            if (method == null) return false;
            // Checks by name, so a view model whose setting was already removed from the manager
            // cannot be edited.
            return Document.MethodManager.ContainsSetting(method.Name);
        }

        /// <summary>
        /// Opens the edit method window.
        /// </summary>
        /// <param name="method"></param>
        private void EditMethodSignature_Execute(MethodSignatureViewModel method)
        {
            // Fetches the manager's own MethodSignature object so the edit is applied to it in
            // place.
            var signature = Document.MethodManager.GetSetting(method.Name);
            var edited = EditMethodSignature(signature, Localization.Views.OfmlConsoleEditMethodWindow.Title_Edit);
            if (edited == null) return;
            // Copying into the existing object raises no SettingRemoved or SettingAdded events.
            // Refresh makes the view re-sort, re-group and re-filter, so a changed name or group
            // is picked up.
            signature.CopyFrom(edited);
            MethodSignaturesView.Refresh();
        }

        private void ExportMethods_Execute()
        {
            // CheckFileExists is false so a new file can be named. OverwritePrompt asks before an
            // existing file is replaced.
            var dlg = new SaveFileDialog
            {
                CheckFileExists = false,
                ValidateNames = true,
                OverwritePrompt = true,
                FileName = AppSettings.Default.MethodsSignatureIODefaultFileName,
                Filter = AppSettings.Default.FileDialogXMLFilter,
            };

            // ShowDialog returns a nullable bool, so both cancel (false) and null skip the export.
            if (dlg.ShowDialog() == true)
            {
                try
                {
                    // Exports the manager's full settings, not the filtered view, so methods
                    // hidden by the filter are written too.
                    MethodSignaturesIO.Export(dlg.FileName, Document.MethodManager.Settings);
                }
                catch (Exception ex)
                {
                    // Any exception is logged and shown in a message box. The return keeps the
                    // success message from being logged.
                    Log.WriteMessage("Export of methods failed!", LogLevel.Error);
                    Log.WriteMessage("Export error: " + ex.Message, LogLevel.Error);
                    MessageBox.Show(Messages.MethodsExportError, Messages.ExportError, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Two LogLevel values are combined as flags into one message level.
                Log.WriteMessage(Messages.MethodsExportedSuccessfully, LogLevel.Info | LogLevel.Growl);
            }
        }

        private void ImportMethods_Execute()
        {
            var dlg = new OpenFileDialog
            {
                CheckFileExists = true,
                ValidateNames = true,
                FileName = AppSettings.Default.MethodsSignatureIODefaultFileName,
                Filter = AppSettings.Default.FileDialogXMLFilter,
            };

            if (dlg.ShowDialog() == true)
            {
                try
                {
                    var methodSignatures = MethodSignaturesIO.Import(dlg.FileName);
                    // A null or empty import only logs a warning and adds nothing.
                    if (methodSignatures.IsNullOrEmpty())
                    {
                        Log.WriteMessage(Messages.MethodsImportEmpty, LogLevel.Warning | LogLevel.Growl);
                        return;
                    }

                    foreach (var methodSignature in methodSignatures)
                    {
                        // To avoid overwriting an already existing method when importing check if name is already defined
                        methodSignature.Name = Document.MethodManager.GetAvailableSettingName(methodSignature.Name);
                        // Each AddSetting raises SettingAdded, so rows appear one at a time. If an
                        // exception occurs partway, the signatures already added remain.
                        Document.MethodManager.AddSetting(methodSignature);
                    }

                }
                catch (Exception ex)
                {
                    Log.WriteMessage("Import of methods failed!", LogLevel.Error);
                    Log.WriteMessage("Import error: " + ex.Message, LogLevel.Error);
                    MessageBox.Show(Messages.MethodsImportError, Messages.ImportError, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                Log.WriteMessage(Messages.MethodsImportedSuccessfully, LogLevel.Info | LogLevel.Growl);
            }
        }

        /// <summary>
        /// Updates the filter of the methods view.
        /// If no MethodSignatureFilter is given and OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement is false, all MethodSignatures are shown.
        /// Otherwise, only those MethodSignatures are shown, that contain the keys of MethodSignatureFilter in their keywords or names.
        /// If OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement is true, MethodSignatures must also be available for current OFMLItem.
        /// </summary>
        private void UpdateMethodsFilter_Execute()
        {
            // A null Filter shows every item. That happens only when the text is blank and the
            // availability setting is off.
            if (string.IsNullOrWhiteSpace(_MethodSignatureFilter) && !UserSettings.Default.OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement)
            {
                MethodSignaturesView.Filter = null;
                return;
            }

            // An empty separator array makes Split break on whitespace. Keys are lower-cased and
            // deduplicated, so "Get  get Set" gives ["get","set"], two keys.
            var filterKeys = MethodSignatureFilter.ToLower().Split(new char[0], StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray();
            var numberOfFilterKeys = filterKeys.Count();

            // filterKeys is captured as computed now. The filter text and user setting are read
            // again each time an item is tested.
            MethodSignaturesView.Filter = item =>
            {
                if (!(item is MethodSignatureViewModel methodSignature)) return false;

                // verify if method matches filter criteria
                // every filter-key needs to be available
                var filterOk = true;
                // A whitespace-only filter produces zero keys, and this branch is skipped, so
                // filterOk stays true.
                if (!string.IsNullOrWhiteSpace(MethodSignatureFilter))
                {
                    // Intersect yields distinct lower-cased keywords that equal a key exactly.
                    // Keys ["get","set"] against keywords ["Get","Value","SET"] give {get,set},
                    // count 2, so every key is present.
                    var allKeysAreAvailable = methodSignature.Keywords.Select(x => x.ToLower()).Intersect(filterKeys).Count() == numberOfFilterKeys;
                    // With two or more keys, only exact keyword matches count. A single key also
                    // matches as a substring of the name: "pos" matches "setPosition" through
                    // "setposition".
                    filterOk = numberOfFilterKeys > 1
                        // if filter contains multiple keys only use the keyword list
                        ? allKeysAreAvailable
                        // if filter contains one key, use keywordlist and the method name to find the method
                        : filterKeys.Any(x => methodSignature.Name.ToLower().Contains(x)) || allKeysAreAvailable;
                }
                if (!filterOk) return false;

                // verify if method is available for current instance
                var isAvailableForElement = true;
                if (UserSettings.Default.OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement)
                { isAvailableForElement = Document.CurrentOfmlItemInstance.CommandObject.HasMember(methodSignature.Name); }

                // filterOk is always true at this point because a false value already returned
                // above.
                return isAvailableForElement && filterOk;
            };
        }

        private void UpdateMethodsGrouping_Execute()
        {
            // Clearing first makes repeated calls replace the grouping instead of stacking group
            // levels.
            MethodSignaturesView.GroupDescriptions.Clear();

            if (UserSettings.Default.OfmlConsole_GroupMethods)
            { MethodSignaturesView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(MethodSignatureViewModel.Group))); }
        }

        private void UpdateMethodsSorting_Execute()
        {
            // Sorting uses only Name, and the direction comes from the user setting. Clearing
            // first replaces any earlier sort.
            var direction = UserSettings.Default.OfmlConsole_SortMethodsAscend
                ? ListSortDirection.Ascending
                : ListSortDirection.Descending;
            MethodSignaturesView.SortDescriptions.Clear();
            MethodSignaturesView.SortDescriptions.Add(new SortDescription(nameof(MethodSignatureViewModel.Name), direction));
        }

        #region -- Method signature commands --
        private void PasteMethod_Execute(MethodSignatureViewModel method)
        { OnPasteOfmlExpression(method.ToExpression()); }

        private bool DeleteMethod_CanExecute(MethodSignatureViewModel method)
        {
            if (method == null) return false;
            return Document.MethodManager.ContainsSetting(method.Name);
        }

        private void DeleteMethod_Execute(MethodSignatureViewModel method)
        {
            // Checked again because the execute delegate can run without a prior CanExecute query.
            if (!DeleteMethod_CanExecute(method)) return;

            // Only a Yes answer deletes. The question text is formatted with the method name.
            if (MessageBox.Show(string.Format(Messages.DeleteTheMethodQuestion, method.Name), Messages.DeleteMethod, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // RemoveSetting raises SettingRemoved, whose handler removes the matching view
                // model from the list.
                Document.MethodManager.RemoveSetting(method.Name);
            }
        }
        #endregion

        private void CurrentOfmlItemInstance_CommandObjectChanged(object sender, CommandObjectChangedEventArgs e)
        {
            // The filter depends on the command object only when the availability setting is on,
            // so otherwise nothing needs rebuilding.
            if (UserSettings.Default.OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement) { UpdateMethodsFilter_Execute(); }
        }

        private void Document_CurrentOfmlItemInstanceChanged(object sender, CurrentOfmlItemInstanceChangedEventArgs e)
        {
            // The handler is detached from the previous instance before switching, so that
            // instance's command object changes no longer rebuild this filter.
            _CurrentOfmlItemInstance.CommandObjectChanged -= CurrentOfmlItemInstance_CommandObjectChanged;
            _CurrentOfmlItemInstance = e.OfmlItemInstance;
            _CurrentOfmlItemInstance.CommandObjectChanged += CurrentOfmlItemInstance_CommandObjectChanged;

            if (UserSettings.Default.OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement) { UpdateMethodsFilter_Execute(); }
        }

        private void MethodManager_Cleared(object sender, EventArgs e)
        { _MethodSignatures.Clear(); }

        private void MethodManager_SettingAdded(object sender, SettingsManagerChangedEventArgs<MethodSignature> e)
        { _MethodSignatures.Add(new MethodSignatureViewModel(e.Setting)); }

        private void MethodManager_SettingRemoved(object sender, SettingsManagerChangedEventArgs<MethodSignature> e)
        {
            // The view model is matched by name and only the first match is removed. If no match
            // exists, nothing happens.
            var viewModel = _MethodSignatures.FirstOrDefault(x => x.Name == e.Setting.Name);
            if (viewModel != null)
            { _MethodSignatures.Remove(viewModel); }
        }

        #region -- Event handlers --
        private void OnPasteOfmlExpression(OfmlExpression ofmlExpression)
        { PasteOfmlExpression?.Invoke(this, new OfmlExpressionEventArgs(ofmlExpression)); }
        #endregion

        #region -- Private Methods --
        private MethodSignature EditMethodSignature(MethodSignature method, string dialogTitle)
        {
            // method is null when adding and the manager's existing object when editing.
            var methodVM = new OfmlConsoleEditMethodWindowViewModel(method);
            // The dialog receives the distinct Group values of all current settings.
            methodVM.KnownGroups.AddRange(Document.MethodManager.Settings.Select(x => x.Group).Distinct());

            var dlg = new OfmlConsoleEditMethodWindow
            {
                Title = dialogTitle,
                DataContext = methodVM
            };

            // The dialog is given the handle of the main window obtained from
            // Modules.X3gAppPublisher.
            dlg.SetPlannerWindowHndl(Modules.X3gAppPublisher.GetMainWindow().Handle);
            if (dlg.ShowDialog() == true)
            {
                // The new name is checked against every other existing name, and the edited
                // method's current name is excluded so it can be kept. With existing "a" and "b",
                // editing "a" checks only against ["b"]. When adding, method?.Name is null, so all
                // names are checked.
                var nameCheck = new NameInputValidationRule(Document.MethodManager.Settings.Select(x => x.Name).Where(x => x != method?.Name)).ValidateInput(methodVM.Name);
                if (nameCheck.IsValid) return methodVM.Method;
                // A rejected name shows the validation message and falls through to return null,
                // so the caller changes nothing and the dialog's edits are dropped.
                MessageBox.Show((string)nameCheck.ErrorContent, dialogTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            return null;
        }
        #endregion
    }
}
