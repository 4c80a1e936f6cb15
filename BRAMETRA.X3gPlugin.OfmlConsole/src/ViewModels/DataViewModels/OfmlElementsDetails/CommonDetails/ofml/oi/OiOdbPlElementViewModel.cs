/*
 * Adds nothing to OiPlElementViewModel except a constructor that accepts an OiOdbPlElement.
 */
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails.ofml.oi
{
    public class OiOdbPlElementViewModel : OiPlElementViewModel
    {
        //constructor
        public OiOdbPlElementViewModel(OiOdbPlElement ofmlElement) : base(ofmlElement) { }
    }
}
