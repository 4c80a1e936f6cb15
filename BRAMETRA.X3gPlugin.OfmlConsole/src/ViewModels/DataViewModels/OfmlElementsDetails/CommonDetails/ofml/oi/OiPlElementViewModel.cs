/*
 * Details view for an OiPlElement that passes the same element as both arguments of its base view
 * model's constructor.
 */
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails.ofml.oi
{
    public class OiPlElementViewModel : CommonDetailsViewModelOfIF_BaseIF_Complex
    {
        //constructor
        public OiPlElementViewModel(OiPlElement ofmlElement) : base(ofmlElement, ofmlElement) { }
    }
}
