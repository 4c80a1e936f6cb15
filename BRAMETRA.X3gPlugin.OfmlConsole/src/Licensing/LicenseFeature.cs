/*
 * Lists the licensable features, each tagged with the identifier that GetFeatureId returns.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Licensing
{
    public enum LicenseFeature
    {
        [LicenseFeatureId("brametra.x3g-ofc.main")]
        Main
    }
}
