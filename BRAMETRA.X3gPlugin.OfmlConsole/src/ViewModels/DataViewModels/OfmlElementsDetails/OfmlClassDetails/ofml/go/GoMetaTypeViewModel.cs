/*
 * Details for a GoMetaType that show its two setup values as expandable groups, each backed by its
 * own sub-view model over the same element. Refresh updates both of them and then signals a change
 * of all properties.
 */
using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails.ofml.go
{
    public class GoMetaTypeViewModel :
        OfmlClassDetailsViewModel<GoMetaType>
    {
        public GoMetaTypeViewModel(
            GoMetaType ofmlElement) :
            base(
                ofmlElement)
        {
            // Both are created before Refresh, which calls into each of them.
            GSetup = new GSetupViewModel(ofmlElement);
            GXSetup = new GXSetupViewModel(ofmlElement);
            Refresh();
        }

        /// <summary>
        /// ExpandableObjectConverter supports GetProperties, so DetailsRowViewModel gives this row
        /// child rows, one for each flag.
        /// </summary>
        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.GSetup_Name), Description = nameof(ObjectDetailsView.GSetup_Description), GroupName = nameof(ObjectDetailsView.Group_Setup), Order = 0)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public GSetupViewModel GSetup { get; }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.GXSetup_Name), Description = nameof(ObjectDetailsView.GXSetup_Description), GroupName = nameof(ObjectDetailsView.Group_Setup), Order = 1)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public GXSetupViewModel GXSetup { get; }

        public override void Refresh()
        {
            GSetup.Refresh();
            GXSetup.Refresh();
            // A null name makes each row re-read its value and rebuild its children, so the flag
            // rows follow the new setup.
            OnPropertyChanged(null);
        }
    }
}
