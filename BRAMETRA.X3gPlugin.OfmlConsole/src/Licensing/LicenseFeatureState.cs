/*
 * States a license feature can be in. Each state links through a Display attribute to a localized
 * description resource, which GetDisplayDiscription reads.
 */
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Licensing
{
    public enum LicenseFeatureState
    {
        /// <summary>
        /// Unknown is the zero value, so it is what a default LicenseFeatureState holds.
        /// </summary>
        [Display(ResourceType = typeof(Localization.Enums.LicenseFeatureState), Description = nameof(Localization.Enums.LicenseFeatureState.UnknownState_Description))]
        Unknown,

        [Display(ResourceType = typeof(Localization.Enums.LicenseFeatureState), Description = nameof(Localization.Enums.LicenseFeatureState.Available_Description))]
        Available,

        [Display(ResourceType = typeof(Localization.Enums.LicenseFeatureState), Description = nameof(Localization.Enums.LicenseFeatureState.NotAvailable_Description))]
        NotAvailable
    }
}
