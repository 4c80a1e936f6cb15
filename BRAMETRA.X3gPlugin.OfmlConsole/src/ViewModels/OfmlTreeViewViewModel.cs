/*
 * Backs a tree view of the OFML elements in the document's current item instance. The tree has one
 * root node, and it is rebuilt whenever the document space reports a new current instance; the
 * expanded state of nodes is carried over from the old root to the new one. Display and filter
 * options are read from user settings into a shared node filter and into the root node when the
 * matching update commands run. Selecting a node makes it the instance's command object and
 * redraws a bounding box and a coordinate-system marker for that target. Commands that take a node
 * collapse, expand, delete or select it in the drawing, and license events switch IsLicensed.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using BRAMETRA.Mvvm;
    using BRAMETRA.Ofml.DataTypes;
    using BRAMETRA.Ofml.Packages;
    using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
    using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
    using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
    using OfmlElements = BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
    using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
    using Clipboard = System.Windows.Clipboard;
    using MessageBoxButton = System.Windows.MessageBoxButton;
    using MessageBoxImage = System.Windows.MessageBoxImage;
    using MessageBoxResult = System.Windows.MessageBoxResult;
    using MessageBox = System.Windows.MessageBox;
    using Messages = Localization.Messages;
    using TextDataFormat = System.Windows.TextDataFormat;

    public class OfmlTreeViewViewModel : ViewModelBase
    {
        private bool _IsLicensed;
        /// <summary>
        /// Node last reported by SelectedItemChangedCommand, or null before any selection. The
        /// CanExecute methods of the node commands read this field, not the parameter passed to
        /// them, so whether those commands are enabled follows the tree selection.
        /// </summary>
        private OfmlElementNodeViewModel _LastSelectedTreeViewOfmlElement;

        public DelegateCommand ClearNodeFilterCommand { get; private set; }

        public DelegateCommand CollapseAllNodesCommand { get; private set; }

        public DelegateCommand CopyTreeStructureToClipboardCommand { get; private set; }

        public DelegateCommand ExpandAllNodesCommand { get; private set; }

        public DelegateCommand UpdateBoundingBoxCommand { get; private set; }

        public DelegateCommand UpdateCoordinateSystemOriginCommand { get; private set; }

        /// <summary>
        /// The Update* commands take no argument. Each one re-reads its user setting and pushes the
        /// value into the node filter, the root node or the drawing markers.
        /// </summary>
        public DelegateCommand UpdateElementsCommand { get; private set; }

        public DelegateCommand UpdateNodeFilterCaseSensitiveCommand { get; private set; }

        public DelegateCommand UpdateNodeFilterClassNameCommand { get; private set; }

        public DelegateCommand UpdateNodeFilterElementNameCommand { get; private set; }

        public DelegateCommand UpdateNodeFilterIsRegexCommand { get; private set; }

        public DelegateCommand UpdateNodeSelectionCommand { get; private set; }

        public DelegateCommand UpdateTreeStructureCommand { get; private set; }

        public DelegateCommand UpdateTreeStructureAutomaticallySettingCommand { get; private set; }

        /// <summary>Gets the CollapseSelectedNode command.</summary>
        /// <value>The CollapseSelectedNode command.</value>
        public DelegateCommand<OfmlElementNodeViewModel> CollapseSelectedNodeCommand { get; private set; }

        /// <summary>Gets the ExpandSelectedNode command.</summary>
        /// <value>The ExpandSelectedNode command.</value>
        public DelegateCommand<OfmlElementNodeViewModel> ExpandSelectedNodeCommand { get; private set; }

        /// <summary>
        /// The node passed in is removed through the parent of the last selected node, not through
        /// its own parent.
        /// </summary>
        public DelegateCommand<OfmlElementNodeViewModel> DeleteElementCommand { get; private set; }

        public DelegateCommand<OfmlElementNodeViewModel> SelectElementInDrawingCommand { get; private set; }

        public DelegateCommand<OfmlElementNodeViewModel> SelectedItemChangedCommand { get; private set; }

        public bool IsLicensed
        {
            get => _IsLicensed;
            // The license event handlers write through this setter. The constructor writes the
            // backing field directly.
            set => SetProperty(ref _IsLicensed, value);
        }

        /// <summary>
        /// Shared by every root node created here, so a filter change applies to whichever instance
        /// is shown.
        /// </summary>
        public OfmlElementNodeFilter NodeFilter { get; }

        /// <summary>
        /// The code in this class keeps a single root node in this collection. The view can bind to
        /// it as an items source.
        /// </summary>
        public ObservableCollection<OfmlItemInstanceNodeViewModel> CurrentOfmlItemInstances { get; }

        private OfmlItemInstanceNodeViewModel CurrentOfmlItemInstance
        {
            get
            {
                // When the collection is empty, a placeholder root over a NullOfmlItemInstance is
                // created and added. As a result this getter never returns null, and the null
                // checks on it in UpdateCurrentOfmlItemInstance never take effect.
                var instance = CurrentOfmlItemInstances.FirstOrDefault();

                if (instance == null)
                {
                    instance = new OfmlItemInstanceNodeViewModel(new NullOfmlItemInstance(), NodeFilter);
                    CurrentOfmlItemInstances.Add(instance);
                }

                return instance;
            }
            set
            {
                // Each outgoing root is told it was closed before it leaves the collection. The
                // iteration runs over a ToList snapshot rather than the live collection.
                CurrentOfmlItemInstances.ToList().ForEach(x => { x.InstanceWasClosed(); });

                CurrentOfmlItemInstances.Clear();

                // A null value is replaced by a placeholder root, so the collection is never left
                // empty by this setter.
                CurrentOfmlItemInstances.Add(value ??
                                             new OfmlItemInstanceNodeViewModel(new NullOfmlItemInstance(), NodeFilter));
            }
        }

        /// <summary>
        /// Both markers are created once and reused. Each selection or setting change resizes,
        /// moves or deletes these same objects instead of creating new ones.
        /// </summary>
        private OfmlElementBoundingBox SelectedItemBoundingBox { get; } = new OfmlElementBoundingBox {LineWidth = 2, Color = System.Drawing.Color.Blue, Visible = true};
        private OfmlElementCoordinateSystem SelectedItemCoordinateSystem { get; } = new OfmlElementCoordinateSystem {LineWidth = 3, Visible = true};

        private DocumentSpace DocumentSpace { get; }

        private PluginLog Log { get; }

        public OfmlTreeViewViewModel(
            DocumentSpace documentSpace,
            LicenseManager licenseManager,
            PluginLog log)
        {
            DocumentSpace = documentSpace;
            Log = log;

            // Reads the initial license state without raising a property notification. The feature
            // state returned through the out parameter is discarded.
            _IsLicensed = licenseManager.IsFeatureAvailable(LicenseFeature.Main, out LicenseFeatureState _, false);

            licenseManager.LicenseFeatureReceived += LicenseManager_LicenseFeatureReceived;
            licenseManager.LicenseFeatureRevoked += LicenseManager_LicenseFeatureRevoked;

            // The filter must exist before the following calls copy the filter settings into it,
            // and before any root node is built with it.
            NodeFilter = new OfmlElementNodeFilter();
            UpdateNodeFilterElementName_Execute();
            UpdateNodeFilterClassName_Execute();
            UpdateNodeFilterCaseSensitive_Execute();
            UpdateNodeFilterIsRegex_Execute();

            CurrentOfmlItemInstances = new ObservableCollection<OfmlItemInstanceNodeViewModel>();
            // Seeds a placeholder root so the first UpdateCurrentOfmlItemInstance has a previous
            // root whose expansion state it can read.
            CurrentOfmlItemInstances.Add(new OfmlItemInstanceNodeViewModel(new NullOfmlItemInstance(), NodeFilter));

            InitializeCommands();

            // Brings the tree in line with the document's current instance now. Later changes
            // arrive through the event subscribed on the next line.
            UpdateCurrentOfmlItemInstance(DocumentSpace.CurrentOfmlItemInstance);

            DocumentSpace.CurrentOfmlItemInstanceChanged += DocumentSpace_CurrentOfmlItemInstanceChanged;
        }

        private void InitializeCommands()
        {
            ClearNodeFilterCommand = new DelegateCommand(ClearNodeFilter_Execute);
            CollapseAllNodesCommand = new DelegateCommand(CollapseAllNodes_Execute);
            CopyTreeStructureToClipboardCommand = new DelegateCommand(CopyTreeStructureToClipboard_Execute);
            ExpandAllNodesCommand = new DelegateCommand(ExpandAllNodes_Execute);
            UpdateBoundingBoxCommand = new DelegateCommand(UpdateBoundingBox_Execute);
            UpdateCoordinateSystemOriginCommand = new DelegateCommand(UpdateCoordinateSystemOrigin_Execute);
            UpdateElementsCommand = new DelegateCommand(UpdateElements_Execute);
            UpdateNodeFilterCaseSensitiveCommand = new DelegateCommand(UpdateNodeFilterCaseSensitive_Execute);
            UpdateNodeFilterClassNameCommand = new DelegateCommand(UpdateNodeFilterClassName_Execute);
            UpdateNodeFilterElementNameCommand = new DelegateCommand(UpdateNodeFilterElementName_Execute);
            UpdateNodeFilterIsRegexCommand = new DelegateCommand(UpdateNodeFilterIsRegex_Execute);
            UpdateNodeSelectionCommand = new DelegateCommand(UpdateNodeSelection_Execute);
            UpdateTreeStructureCommand = new DelegateCommand(UpdateTreeStructure_Execute);
            UpdateTreeStructureAutomaticallySettingCommand =
                new DelegateCommand(UpdateTreeStructureAutomaticallySetting_Execute);

            CollapseSelectedNodeCommand =
                new DelegateCommand<OfmlElementNodeViewModel>(CollapseSelectedNode_Execute,
                                                              CollapseSelectedNode_CanExecute);
            ExpandSelectedNodeCommand =
                new DelegateCommand<OfmlElementNodeViewModel>(ExpandSelectedNode_Execute, ExpandSelectedNode_CanExecute);
            DeleteElementCommand =
                new DelegateCommand<OfmlElementNodeViewModel>(DeleteElement_Execute, DeleteElement_CanExecute);
            SelectElementInDrawingCommand =
                new DelegateCommand<OfmlElementNodeViewModel>(SelectElementInDrawing_Execute,
                                                              SelectElementInDrawing_CanExecute);
            SelectedItemChangedCommand =
                new DelegateCommand<OfmlElementNodeViewModel>(SelectedItemChanged_Execute);
        }

        // Executes

        private void ClearNodeFilter_Execute()
        {
            // Clears only the filter text. The element-name, class-name, case and regex options
            // stay as they are.
            if (NodeFilter != null) NodeFilter.Filter = null;
        }

        private void CollapseAllNodes_Execute()
        {
            CurrentOfmlItemInstance.CollapseAllChildren();
        }

        private void CopyTreeStructureToClipboard_Execute()
        {
            // The setting chooses between full and short element names in the text. The text is
            // placed on the clipboard as plain text.
            Clipboard.SetText(
                CurrentOfmlItemInstance.ToString(Properties.UserSettings.Default.OfmlTree_ShowFullElementName),
                TextDataFormat.Text);
        }

        private void ExpandAllNodes_Execute()
        {
            CurrentOfmlItemInstance.ExpandAllChildren();
        }

        private void UpdateBoundingBox_Execute()
        {
            // Uses the instance's command object rather than the tree selection, so the marker
            // follows whatever element the instance currently treats as its target.
            UpdateCustomBoundingBox(DocumentSpace.CurrentOfmlItemInstance?.CommandObject);
        }

        private void UpdateCoordinateSystemOrigin_Execute()
        {
            UpdateCoordinateSystemOrigin(DocumentSpace.CurrentOfmlItemInstance?.CommandObject);
        }

        private void UpdateElements_Execute()
        {
            CurrentOfmlItemInstance.ChildrenOption = Properties.UserSettings.Default.OfmlTree_ShowOnlyElements
                                                         ? OfmlElements.GetChildrenOption.OnlyElements
                                                         : OfmlElements.GetChildrenOption.All;
        }

        private void UpdateNodeFilterCaseSensitive_Execute()
        {
            NodeFilter.FilterIsCaseSensitive = Properties.UserSettings.Default.OfmlTree_FilterIsCaseSensitive;
        }

        private void UpdateNodeFilterClassName_Execute()
        {
            NodeFilter.FilterClassName = Properties.UserSettings.Default.OfmlTree_FilterClassName;
        }

        private void UpdateNodeFilterElementName_Execute()
        {
            NodeFilter.FilterElementName = Properties.UserSettings.Default.OfmlTree_FilterElementName;
        }

        private void UpdateNodeFilterIsRegex_Execute()
        {
            NodeFilter.FilterIsRegex = Properties.UserSettings.Default.OfmlTree_FilterIsRegex;
        }

        private void UpdateNodeSelection_Execute()
        {
            // When synchronisation is turned off, the tree selection is left unchanged.
            if (!Properties.UserSettings.Default.OfmlTree_SynchronizeNodeSelection) return;

            CurrentOfmlItemInstance.SelectElement(DocumentSpace.CurrentOfmlItemInstance.SelectedObject.Name);
        }

        private void UpdateTreeStructure_Execute()
        {
            CurrentOfmlItemInstance.Refresh();
        }

        private void UpdateTreeStructureAutomaticallySetting_Execute()
        {
            CurrentOfmlItemInstance.UpdateAutomatically =
                Properties.UserSettings.Default.OfmlTree_UpdateTreeStructureAutomatically;
        }

        private void UpdateCurrentOfmlItemInstance(IOfmlItemInstance ofmlItemInstance)
        {
            // Captures which nodes under the outgoing root are expanded. This must happen before
            // the setter below closes and removes that root.
            var expandedNodeSettings =
                new OfmlElementNodeExpandedSettings(CurrentOfmlItemInstance?.Children ??
                                                    new System.Collections.Generic.List<OfmlElementNodeViewModel>());

            // The new root takes its child option and auto-update flag from user settings and
            // starts expanded.
            CurrentOfmlItemInstance = new OfmlItemInstanceNodeViewModel(ofmlItemInstance, NodeFilter)
                                      {
                                          ChildrenOption = Properties.UserSettings.Default.OfmlTree_ShowOnlyElements
                                                               ? OfmlElements.GetChildrenOption.OnlyElements
                                                               : OfmlElements.GetChildrenOption.All,
                                          UpdateAutomatically =
                                              Properties.UserSettings.Default
                                                        .OfmlTree_UpdateTreeStructureAutomatically,
                                          NodeIsExpanded = true
                                      };

            // The captured expansion state is handed to RebuildSettings together with the new
            // root's children, so nodes that were open stay open after the instance changes.
            expandedNodeSettings.RebuildSettings(CurrentOfmlItemInstance?.Children ??
                                                 new System.Collections.Generic.List<OfmlElementNodeViewModel>());

            // After the rebuild, the tree selection and both markers are synchronised with the new
            // instance's selected object and command object.
            UpdateNodeSelection_Execute();

            UpdateCustomBoundingBox(ofmlItemInstance?.CommandObject);
            UpdateCoordinateSystemOrigin(ofmlItemInstance?.CommandObject);
        }

        // Event Handlers

        private void LicenseManager_LicenseFeatureReceived(object sender, LicenseFeatureChangedArgs e)
        {
            IsLicensed = true;
        }

        private void LicenseManager_LicenseFeatureRevoked(object sender, LicenseFeatureChangedArgs e)
        {
            IsLicensed = false;
        }

        // Commands

        private bool CollapseSelectedNode_CanExecute(OfmlElementNodeViewModel ofmlElement)
        {
            // The parameter is ignored. The result is false when nothing is selected, and
            // otherwise depends only on whether the last selected node has children.
            return _LastSelectedTreeViewOfmlElement?.HasChildren ?? false;
        }

        private void CollapseSelectedNode_Execute(OfmlElementNodeViewModel ofmlElement)
        {
            ofmlElement?.CollapseAllChildren();
        }

        private bool ExpandSelectedNode_CanExecute(OfmlElementNodeViewModel ofmlElement)
        {
            return _LastSelectedTreeViewOfmlElement?.HasChildren ?? false;
        }

        private void ExpandSelectedNode_Execute(OfmlElementNodeViewModel ofmlElement)
        {
            ofmlElement?.ExpandAllChildren();
        }

        private bool DeleteElement_CanExecute(OfmlElementNodeViewModel ofmlElement)
        {
            // Deletion is possible only when the selected node has a parent that exposes the
            // remove member. A node without a parent, such as a root, returns false.
            var treeParentLvl = _LastSelectedTreeViewOfmlElement?.GetParent();

            if (treeParentLvl == null) return false;

            return treeParentLvl.HasMember(MObjectElement.RemoveMethod.Name);
        }

        private void DeleteElement_Execute(OfmlElementNodeViewModel ofmlElement)
        {
            if (ofmlElement == null) return;

            // Checked again here because Execute can be invoked without the binding consulting
            // CanExecute first.
            if (!DeleteElement_CanExecute(ofmlElement)) return;

            // The parent comes from the last selected node. The HasChild check then confirms that
            // the node passed in really belongs to that parent; if it does not, nothing is
            // removed, but the tree is still refreshed.
            var parent = _LastSelectedTreeViewOfmlElement.GetParent();

            if (parent.HasChild(ofmlElement.Name, false))
                parent.CallMethod(MObjectElement.RemoveMethod.ToString(new MObject(ofmlElement.Name)));

            UpdateTreeStructure_Execute();
        }

        private bool SelectElementInDrawing_CanExecute(OfmlElementNodeViewModel ofmlElement)
        {
            if (_LastSelectedTreeViewOfmlElement == null) return false;

            // A node qualifies when it is the root object or the instance reports it as a child,
            // and in both cases it must also have a selectable method.
            return (_LastSelectedTreeViewOfmlElement.IsRootObject ||
                    DocumentSpace.CurrentOfmlItemInstance.HasChild(_LastSelectedTreeViewOfmlElement.Name, false)) &&
                   _LastSelectedTreeViewOfmlElement.HasSelectableMethod;
        }

        private void SelectElementInDrawing_Execute(OfmlElementNodeViewModel ofmlElement)
        {
            if (ofmlElement == null) return;

            if (!SelectElementInDrawing_CanExecute(ofmlElement)) return;

            // Asks the user before changing selectability. Only Yes continues; No and Cancel end
            // the command without selecting anything.
            if (!ofmlElement.IsSelectable)
            {
                var result = MessageBox.Show(Messages.ElementCannotBeSelectedActivateSelectability,
                                             Messages.EnableSelectability, MessageBoxButton.YesNoCancel,
                                             MessageBoxImage.Question);
                if (result != MessageBoxResult.Yes) return;

                BaseElement.SelectableMethod.CallMethode(ofmlElement.Name);

                // Refreshed so the node's selectable state matches the element after selectability
                // was enabled.
                ofmlElement.Refresh();
            }

            // A failed selection is reported only as a growl notification, not as an error entry.
            if (!DocumentSpace.CurrentOfmlItemInstance.SetSelectedObject(ofmlElement.Name))
                Log.WriteMessage(Messages.CouldNotSelectElementInDrawing, LogLevel.Growl);
        }

        private void SelectedItemChanged_Execute(OfmlElementNodeViewModel ofmlElement)
        {
            // Stored first, so that SetCommandObject and the CanExecute checks triggered below all
            // see the new node.
            _LastSelectedTreeViewOfmlElement = ofmlElement;

            SetCommandObject(ofmlElement);

            // Markers are read from the command object after SetCommandObject has run, not
            // directly from the tree node.
            UpdateCustomBoundingBox(DocumentSpace.CurrentOfmlItemInstance?.CommandObject);
            UpdateCoordinateSystemOrigin(DocumentSpace.CurrentOfmlItemInstance?.CommandObject);

            // All four CanExecute methods depend on the field set above, so each command is told
            // to re-evaluate.
            CollapseSelectedNodeCommand.RaiseCanExecuteChanged();
            ExpandSelectedNodeCommand.RaiseCanExecuteChanged();
            DeleteElementCommand.RaiseCanExecuteChanged();
            SelectElementInDrawingCommand.RaiseCanExecuteChanged();
        }

        // Other Methods

        private void DocumentSpace_CurrentOfmlItemInstanceChanged(object sender, CurrentOfmlItemInstanceChangedEventArgs e)
        {
            UpdateCurrentOfmlItemInstance(e.OfmlItemInstance);
        }

        private void SetCommandObject(OfmlElementNodeViewModel ofmlElement)
        {
            // When no node is given, for example because the selection was cleared, the name of
            // the object selected in the drawing is used instead.
            var commandObjectName = ofmlElement?.Name ??
                                    DocumentSpace.CurrentOfmlItemInstance.SelectedObject.Name;

            // Success returns quietly. A null instance yields false and falls through to the error
            // logging below.
            if (DocumentSpace.CurrentOfmlItemInstance?.SetCommandObject(commandObjectName) ?? false) return;
            
            // Two failures are told apart. If the instance is null or reports the element as a
            // child, the element exists but could not become the target. Otherwise the element is
            // missing and the tree is probably out of date, so the message suggests updating the
            // OFML structure.
            if (DocumentSpace.CurrentOfmlItemInstance == null || DocumentSpace.CurrentOfmlItemInstance.HasChild(commandObjectName, false))
            {
                Log.WriteMessage(Messages.SelectedElementCouldNotBeSetAsTargetElement, LogLevel.Error | LogLevel.Growl);
                // The element name goes to the error log only, without a growl notification.
                Log.WriteMessage($"Element: {commandObjectName}", LogLevel.Error);
            }
            else
            {
                Log.WriteMessage(Messages.SelectedElementNotAvailableUpdateOfmlStructure,
                                 LogLevel.Error | LogLevel.Growl);
                Log.WriteMessage($"Element: {commandObjectName}", LogLevel.Error);
            }
        }

        private void UpdateCustomBoundingBox(OfmlElements.IOfmlElement ofmlElement)
        {
            // Each setting switches between updating and deleting the marker, so turning the
            // option off removes the marker at the next update.
            if (Properties.UserSettings.Default.OfmlTree_ShowBoundingBox)
                SelectedItemBoundingBox.SetDimensions(ofmlElement);
            else
                SelectedItemBoundingBox.Delete();
        }

        private void UpdateCoordinateSystemOrigin(OfmlElements.IOfmlElement ofmlElement)
        {
            // Same toggle as the bounding box: the origin marker is moved to the element, or
            // deleted when the setting is off.
            if (Properties.UserSettings.Default.OfmlTree_ShowCoordinateSystemOrigin)
                SelectedItemCoordinateSystem.SetOrigin(ofmlElement);
            else
                SelectedItemCoordinateSystem.Delete();
        }
    }
}
