/*
 * Maps a LicenseFeature value to the identifier stored in the LicenseFeatureId attribute on its
 * enum field. When the attribute is missing, the value's own name is returned instead.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using System.Reflection;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class LicenseFeatureExtensions
    {
        #region Public Methods

        public static string GetFeatureId(this LicenseFeature feature)
        {
            var attribute = GetFeatureIdAttributeFor(feature);
            return attribute?.FeatureId ?? feature.ToString();
        }

        #endregion Public Methods

        #region Private Methods

        private static LicenseFeatureIdAttribute GetFeatureIdAttributeFor(LicenseFeature feature)
        {
            // An undefined numeric value has no matching field, so null comes back here and
            // GetFeatureId returns the number as text.
            var memberInfos = feature.GetType().GetMember(feature.ToString());
            if (memberInfos.IsNullOrEmpty())
                return null;

            return memberInfos[0].GetCustomAttribute<LicenseFeatureIdAttribute>(false);
        }

        #endregion Private Methods
    }
}
