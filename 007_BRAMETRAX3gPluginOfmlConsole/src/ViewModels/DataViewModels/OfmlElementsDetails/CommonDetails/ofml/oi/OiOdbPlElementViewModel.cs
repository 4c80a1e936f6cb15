using BRAMETRA.Ofml.Packages.ofml.oi;
using BRAMETRA.Wpf.DataAnnotations;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Services;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using MvvmUtilitiesComps = BRAMETRA.Mvvm.Utilities.Components;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails.ofml.oi
{
    public class OiOdbPlElementViewModel : OiPlElementViewModel
    {
        //constructor
        public OiOdbPlElementViewModel(OiOdbPlElement ofmlElement) : base(ofmlElement) { }
    }
}
