/*
 * Carries the LicenseFeature whose licensed state changed; LicenseManager raises it through its
 * LicenseFeatureReceived and LicenseFeatureRevoked events.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Licensing
{
    public class LicenseFeatureChangedArgs : EventArgs
    {
        #region Ctor

        public LicenseFeatureChangedArgs(LicenseFeature feature)
        {
            Feature = feature;
        }

        #endregion Ctor

        #region Public Properties

        public LicenseFeature Feature { get; }

        #endregion Public Properties
    }
}
