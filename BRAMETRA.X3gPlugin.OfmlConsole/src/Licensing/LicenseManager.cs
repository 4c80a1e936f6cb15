/*
 * Tracks which LicenseFeature values are licensed by asking the host's X3gAppPublisher about
 * feature keys, and caches the last known state of each feature in a static dictionary shared by
 * all instances. On ApplicationReady and on each FeaturesChanged notification it rechecks every
 * enum value. CheckFeature compares the old and new state, writes an info growl message when a
 * license appears or disappears, and raises LicenseFeatureReceived or LicenseFeatureRevoked when
 * the state changed. The public IsFeatureAvailable only queries; it neither touches the cache nor
 * raises events.
 */
using System;
using System.Collections.Generic;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Licensing
{
    public sealed class LicenseManager
    {
        #region Fields

        /// <summary>
        /// Base license key; each feature key appends a colon and the feature id to it.
        /// </summary>
        private const string _pConLoginAppId = "license.el.PELVITOR-OFC";

        /// <summary>
        /// Because it is static, cached states are shared by every LicenseManager instance; a
        /// feature absent from it counts as Unknown.
        /// </summary>
        private static readonly Dictionary<LicenseFeature, LicenseFeatureState> _Features = new Dictionary<LicenseFeature, LicenseFeatureState>();

        #endregion Fields

        #region Ctor

        public LicenseManager(IModuleAndEventProvider modules, ILogger logger)
        {
            Modules = modules;
            Logger = logger;

            // Both subscriptions end in AppManager_FeaturesChanged, so the first full check
            // happens when the application reports it is ready.
            Modules.ApplicationReady += Modules_ApplicationReady;
            Modules.X3gAppPublisher.FeaturesChanged += AppManager_FeaturesChanged;
        }

        #endregion Ctor

        #region Events

        public event EventHandler<LicenseFeatureChangedArgs> LicenseFeatureReceived;

        public event EventHandler<LicenseFeatureChangedArgs> LicenseFeatureRevoked;

        #endregion Events

        #region Properties

        private IModuleAndEventProvider Modules { get; }

        private ILogger Logger { get; }

        #endregion Properties

        #region Public Methods

        public bool CheckFeature(LicenseFeature feature, out LicenseFeatureState featureState, bool checkLicense = false, bool alwaysShowNotLicensedNotification = false)
        {
            // A feature never checked before starts as Unknown, so its first check raises an event
            // but shows a growl message only when alwaysShowNotLicensedNotification is set and the
            // feature is unavailable.
            LicenseFeatureState oldState = LicenseFeatureState.Unknown;

            if (_Features.ContainsKey(feature))
            {
                oldState = _Features[feature];
            }

            bool isEnabled = IsFeatureAvailable(feature, out featureState, checkLicense);
            // The cache is updated before any message or handler runs, so a handler that calls
            // CheckFeature again sees the new state and raises nothing.
            _Features[feature] = featureState;

            // Example: a cached NotAvailable that is now Available shows the licensed message and
            // raises LicenseFeatureReceived; a cached Available that is now NotAvailable shows the
            // not-licensed message and raises LicenseFeatureRevoked.
            if (oldState == LicenseFeatureState.NotAvailable && featureState == LicenseFeatureState.Available)
            {
                ShowPluginLicensedGrowlNotification();
            }
            else if (oldState == LicenseFeatureState.Available && featureState == LicenseFeatureState.NotAvailable
                  || featureState != LicenseFeatureState.Available && alwaysShowNotLicensedNotification)
            {
                // Also reached on every call that finds the feature unavailable while
                // alwaysShowNotLicensedNotification is true, even when the state has not changed.
                ShowPluginNotLicensedGrowlNotification();
            }

            if (featureState != oldState)
            {
                // Here isEnabled is true exactly when featureState is Available, because
                // IsFeatureAvailable sets both together.
                if (isEnabled)
                {
                    OnLicenseFeatureReceived(feature);
                }
                else
                {
                    OnLicenseFeatureRevoked(feature);
                }
            }

            return isEnabled;
        }

        public bool IsFeatureAvailable(LicenseFeature feature, out LicenseFeatureState featureState, bool checkLicense = false)
        {
            // With checkLicense set, a missing base license returns NotAvailable without querying
            // the feature key.
            if (checkLicense && !IsLicenseAvailable())
            {
                featureState = LicenseFeatureState.NotAvailable;
                return false;
            }

            string featureId = feature.GetFeatureId();

            bool isFeatureAvailable = IsFeatureAvailable(featureId);
            featureState = isFeatureAvailable ? LicenseFeatureState.Available : LicenseFeatureState.NotAvailable;
            return isFeatureAvailable;
        }

        #endregion Public Methods

        #region Private Methods

        private void Modules_ApplicationReady(object sender, EventArgs e)
        {
            AppManager_FeaturesChanged(sender, e);
        }

        private void AppManager_FeaturesChanged(object sender, EventArgs e)
        {
            // Walks every declared LicenseFeature value; the state is discarded here because
            // CheckFeature has already stored it in the cache.
            foreach (LicenseFeature licenseFeature in Enum.GetValues(typeof(LicenseFeature)))
            {
                CheckFeature(licenseFeature, out _);
            }
        }

        private bool IsLicenseAvailable()
        {
            return Modules.X3gAppPublisher.IsFeatureEnabled(_pConLoginAppId);
        }

        private bool IsFeatureAvailable(string featureId)
        {
            // For example, a feature id "X" is queried as the base key followed by ":X".
            return Modules.X3gAppPublisher.IsFeatureEnabled($"{_pConLoginAppId}:{featureId}");
        }

        private void ShowPluginLicensedGrowlNotification()
        {
            // The LogLevel flags combine Info with Growl, and the message text gets the product's
            // long name inserted.
            Logger.WriteMessage(string.Format(Messages.LicenseReceivedForPlugin, PlannerAppDetails.GetDetails().OfmlConsole.ProductLong), LogLevel.Info | LogLevel.Growl);
        }

        private void ShowPluginNotLicensedGrowlNotification()
        {
            Logger.WriteMessage(string.Format(Messages.NoLicenseFoundForPlugin, PlannerAppDetails.GetDetails().OfmlConsole.ProductLong), LogLevel.Info | LogLevel.Growl);
        }

        private void OnLicenseFeatureReceived(LicenseFeature feature)
        {
            LicenseFeatureReceived?.Invoke(this, new LicenseFeatureChangedArgs(feature));
        }

        private void OnLicenseFeatureRevoked(LicenseFeature feature)
        {
            LicenseFeatureRevoked?.Invoke(this, new LicenseFeatureChangedArgs(feature));
        }
        #endregion Private Methods
    }
}
