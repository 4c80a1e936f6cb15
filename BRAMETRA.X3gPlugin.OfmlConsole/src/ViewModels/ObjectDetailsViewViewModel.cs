/*
 * Keeps a list of detail view models for the command object of the document's current OFML item
 * instance, and tracks in IsUpToDate whether that list matches the object. It follows the document
 * space's current instance and moves its subscriptions to that instance's command-object and
 * properties events; separately, license events set IsLicensed. When the automatic-update user
 * setting is on, those events rebuild or refresh the details at once; when it is off they only
 * clear IsUpToDate, and the refresh commands bring the list back. A refresh updates existing
 * detail models in place while up to date, rebuilds them from OfmlClassToDetailsMapping when
 * stale, and drops them when the command object no longer exists or is invalid.
 */
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.Mvvm;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails;
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class ObjectDetailsViewViewModel : ViewModelBase
    {
        /// <summary>
        /// Read once in the constructor; after that only the license received and revoked events
        /// change it.
        /// </summary>
        private bool _IsLicensed;
        private List<DetailsViewModel> _CurrentObjectDetails = new List<DetailsViewModel>();
        private IOfmlItemInstance _CurrentOfmlItemInstance;
        /// <summary>
        /// False means the list may not describe the current command object, so the next refresh
        /// rebuilds the list instead of refreshing it.
        /// </summary>
        private bool _IsUpToDate;

        public ObjectDetailsViewViewModel(DocumentSpace documentSpace, LicenseManager licenseManager, PluginLog log)
        {
            DocumentSpace = documentSpace;
            Log = log;
            _IsLicensed = licenseManager.IsFeatureAvailable(LicenseFeature.Main, out LicenseFeatureState licenseState, false);
            licenseManager.LicenseFeatureReceived += LicenseManager_LicenseFeatureReceived;
            licenseManager.LicenseFeatureRevoked += LicenseManager_LicenseFeatureRevoked;
            InitializeCommands();
            // DocumentSpace must already be assigned here, because the setter reads the instance
            // from it and subscribes to that instance's events.
            CurrentOfmlItemInstance = DocumentSpace.CurrentOfmlItemInstance;
            DocumentSpace.CurrentOfmlItemInstanceChanged += DocumentSpace_CurrentOfmlItemInstanceChanged;
        }

        public DelegateCommand RefreshDetailsCommand { get; private set; }
        public DelegateCommand UpdateRefreshAutomaticallyCommand { get; private set; }
        public DelegateCommand UpdateShowInvisiblePropertiesCommand { get; private set; }
        public bool IsLicensed
        {
            get => _IsLicensed;
            set => SetProperty(ref _IsLicensed, value);
        }
        public IOfmlItemInstance CurrentOfmlItemInstance
        {
            get => _CurrentOfmlItemInstance;
            private set
            {
                // Detaching from the previous instance keeps its later events from rewriting the
                // details of the instance now shown.
                if (_CurrentOfmlItemInstance != null)
                {
                    _CurrentOfmlItemInstance.CommandObjectChanged -= CurrentOfmlItemInstance_CommandObjectChanged;
                    _CurrentOfmlItemInstance.PropertiesChanged -= CurrentOfmlItemInstance_PropertiesChanged;
                }

                // The stored instance is read from DocumentSpace.CurrentOfmlItemInstance, not from
                // the assigned value, so the view model always mirrors the document space.
                _CurrentOfmlItemInstance = DocumentSpace.CurrentOfmlItemInstance;

                if (_CurrentOfmlItemInstance != null)
                {
                    _CurrentOfmlItemInstance.CommandObjectChanged += CurrentOfmlItemInstance_CommandObjectChanged;
                    _CurrentOfmlItemInstance.PropertiesChanged += CurrentOfmlItemInstance_PropertiesChanged;
                }

                OnPropertyChanged();
                // A new instance gets its details built immediately only when automatic updates
                // are on; otherwise the list is only marked stale.
                UpdateCurrentObjectDetails(_CurrentOfmlItemInstance.CommandObject);
            }
        }
        public List<DetailsViewModel> CurrentObjectDetails
        {
            get => _CurrentObjectDetails;
            // Also notifies PropertyDetailsAreDisplayed, because that value is derived from this
            // list.
            private set => SetProperty(ref _CurrentObjectDetails, value, nameof(CurrentObjectDetails), nameof(PropertyDetailsAreDisplayed));
        }
        public bool PropertyDetailsAreDisplayed => PropertiesDetails != null;
        public bool IsUpToDate
        {
            get => _IsUpToDate;
            private set => SetProperty(ref _IsUpToDate, value);
        }
        private DocumentSpace DocumentSpace { get; }
        private PluginLog Log { get; }
        /// <summary>
        /// The first entry that is a PropertyDetailsViewModel; null when the list is null or has no
        /// such entry.
        /// </summary>
        private PropertyDetailsViewModel? PropertiesDetails => CurrentObjectDetails?.FirstOrDefault(x => x is PropertyDetailsViewModel) as PropertyDetailsViewModel;

        private void InitializeCommands()
        {
            RefreshDetailsCommand = new DelegateCommand(RefreshDetails_Execute);
            UpdateRefreshAutomaticallyCommand = new DelegateCommand(UpdateRefreshAutomatically_Execute);
            UpdateShowInvisiblePropertiesCommand = new DelegateCommand(UpdateShowInvisibleProperties_Execute);
        }

        private void RefreshDetails_Execute()
        {
            RefreshCurrentObjectDetails();
        }

        /// <summary>
        /// Runs the same refresh as RefreshDetailsCommand; the automatic-update setting is not
        /// changed here.
        /// </summary>
        private void UpdateRefreshAutomatically_Execute()
        {
            RefreshCurrentObjectDetails();
        }

        private void UpdateShowInvisibleProperties_Execute()
        {
            // The toggle only applies to current details that contain a property section; in any
            // other case the command does nothing and the setting stays as it was.
            if (!IsUpToDate)
            {
                return;
            }

            if (PropertiesDetails is not { } propertyDetails)
            {
                return;
            }

            // Flips the saved user setting first, then pushes the new value to the shown property
            // details so the view changes at once.
            UserSettings.Default.ObjectDetails_ShowInvisibleProperties = !UserSettings.Default.ObjectDetails_ShowInvisibleProperties;
            propertyDetails.ShowInvisibleProperties = UserSettings.Default.ObjectDetails_ShowInvisibleProperties;
        }

        private void LicenseManager_LicenseFeatureReceived(object sender, LicenseFeatureChangedArgs e)
        {
            IsLicensed = true;
        }

        private void LicenseManager_LicenseFeatureRevoked(object sender, LicenseFeatureChangedArgs e)
        {
            IsLicensed = false;
        }
        private void DocumentSpace_CurrentOfmlItemInstanceChanged(object sender, CurrentOfmlItemInstanceChangedEventArgs e)
        {
            CurrentOfmlItemInstance = e.OfmlItemInstance;
        }
        private void CurrentOfmlItemInstance_CommandObjectChanged(object sender, CommandObjectChangedEventArgs e)
        {
            UpdateCurrentObjectDetails(e.OfmlElement);
        }
        private void CurrentOfmlItemInstance_PropertiesChanged(object sender, PropertiesChangedEventArgs e)
        {
            // Events from a sender that is not an item instance, or from an invalid one, are
            // ignored.
            if (sender is not IOfmlItemInstance cachedOfmlInstance)
            {
                return;
            }

            if (!cachedOfmlInstance.IsValid)
            {
                return;
            }

            if (UserSettings.Default.ObjectDetails_UpdateDetailsAutomatically)
            {
                RefreshCurrentObjectDetails();
            }
            else
            {
                IsUpToDate = false;
            }
        }

        /// <summary>
        /// Called when the command object is replaced, so it builds a new list rather than
        /// refreshing the old models, which describe the previous element.
        /// </summary>
        private void UpdateCurrentObjectDetails(IOfmlElement ofmlElement)
        {
            if (UserSettings.Default.ObjectDetails_UpdateDetailsAutomatically)
            {
                CurrentObjectDetails = OfmlClassToDetailsMapping.GetOfmlElementDetails(ofmlElement);
                IsUpToDate = true;
            }
            else
            {
                IsUpToDate = false;
            }
        }
        private void RefreshCurrentObjectDetails()
        {
            // A missing or invalid command object empties the old list and then drops it, which
            // also makes PropertyDetailsAreDisplayed false.
            if (!CurrentOfmlItemInstance.CommandObject.Exists || !CurrentOfmlItemInstance.CommandObject.IsValid)
            {
                IsUpToDate = false;
                CurrentObjectDetails?.Clear();
                CurrentObjectDetails = null;
                return;
            }

            // Example: after PropertiesChanged with automatic updates off, IsUpToDate is false, so
            // the next refresh rebuilds the list from the mapping; otherwise each existing model
            // refreshes itself.
            if (IsUpToDate)
            {
                CurrentObjectDetails?.ForEach(x => x.Refresh());
            }
            else
            {
                CurrentObjectDetails = OfmlClassToDetailsMapping.GetOfmlElementDetails(CurrentOfmlItemInstance.CommandObject);
            }

            IsUpToDate = true;
        }
    }
}
