using BRAMETRA.Ofml.Packages.ofml.oi;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails.ofml.oi
{
    public class OiOdbPlElementViewModel : OiPlElementViewModel
    {
        //constructor
        public OiOdbPlElementViewModel(OiOdbPlElement ofmlElement) : base(ofmlElement) { }
    }
}
