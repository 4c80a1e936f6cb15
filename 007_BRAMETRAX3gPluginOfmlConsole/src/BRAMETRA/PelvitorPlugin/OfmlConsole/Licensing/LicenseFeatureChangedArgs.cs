using System;

namespace BRAMETRA.PelvitorPlugin.OfmlConsole.Licensing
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
