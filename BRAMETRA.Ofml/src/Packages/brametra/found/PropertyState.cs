/*
 * Property visibility codes whose numbers match the OFML text -1, 0 and 1.
 */
namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public enum PropertyState
    {
        [OfmlValue("-1")]
        Invisible = -1,

        [OfmlValue("0")]
        Visible = 0,

        [OfmlValue("1")]
        Editable = 1
    }
}
