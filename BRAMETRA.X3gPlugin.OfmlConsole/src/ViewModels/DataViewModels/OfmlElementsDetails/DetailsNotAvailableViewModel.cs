/*
 * Placeholder detail page with no data of its own. The mapping creates it for a detail type that
 * matched no view model but is set to stay open.
 */
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    public class DetailsNotAvailableViewModel : DetailsViewModel
    {
        #region Properties (1)

        [Browsable(false)]
        public override bool DetailsAvailable => false;

        #endregion Properties

        #region Members (1)

        public override void Refresh()
        {
        }

        #endregion Members
    }
}
