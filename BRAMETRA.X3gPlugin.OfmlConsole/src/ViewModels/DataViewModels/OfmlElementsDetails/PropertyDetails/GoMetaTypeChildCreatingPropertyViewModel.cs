/*
 * Shows one meta type property as details, always reporting it as non-polymorphic and adding a
 * list of the children that GoMetaTypeElement returns for PropertyKey.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    using BRAMETRA.Ofml.DataTypes;
    using BRAMETRA.Ofml.Packages.ofml.go;
    using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;

    public class GoMetaTypeChildCreatingPropertyViewModel : GoMetaTypePropertyViewModel {
        public GoMetaTypeChildCreatingPropertyViewModel(GoMetaType goMetaTypeElement, Symbol propertyKey) :
            base(goMetaTypeElement, propertyKey) { }

        /// <summary>
        /// Browsable(false) hides this constant from the displayed properties.
        /// </summary>
        [Browsable(false)] public override bool IsPolymorphismProperty => false;

        /// <summary>
        /// A new list is built on every read. Unless MTPropertyModes has the
        /// ChildCreatingProperty flag, the list is empty and GetPropChildren is never called.
        /// </summary>
        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.CreatedChildren_Name),
            Description = nameof(ObjectDetailsView.CreatedChildren_Description), Order = 5)]
        public List<MObject> CreatedChildren => !MTPropertyModes.HasFlag(GoMetaTypePropertyModes.ChildCreatingProperty)
            ? new List<MObject>()
            : GoMetaTypeElement.GetPropChildren(PropertyKey).ToList();
    }
}
