/*
 * Adapts one key of an IF_Property element to the property-row model, where visibility and
 * editability share a single PropertyState value instead of separate bits. Each setter writes one
 * whole state, so the last write wins.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.found;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public class IF_PropertyPropertyViewModel :
        PropertyViewModel
    {

        public IF_PropertyPropertyViewModel(
            IF_Property propertyElement,
            Symbol propertyKey) :
            base(
                propertyKey) =>
            PropertyElement = propertyElement;

        public override int Position => PropertyElement.GetPropertyPos(PropertyKey);
        public override string PropertyDef => PropertyElement.GetPropertyDef(PropertyKey);

        /// <summary>
        /// The key itself is the display name, and every property falls in one fixed category.
        /// </summary>
        public override string Name => PropertyKey;
        public override string Category => @"Properties";

        public override bool IsVisible
        {
            // Any state other than Invisible counts as visible, including Editable.
            get => State != PropertyState.Invisible;
            set
            {
                // Setting true stores Visible, which turns an Editable property into a plain
                // visible one.
                State = value ? PropertyState.Visible : PropertyState.Invisible;
                OnPropertyChanged(nameof(IsVisible));
            }
        }
        public override bool IsEditable
        {
            get => State == PropertyState.Editable;
            set
            {
                State = value ? PropertyState.Editable : PropertyState.Visible;
                OnPropertyChanged(nameof(IsEditable));
            }
        }
        public override string Value => PropertyElement.GetPropValue(PropertyKey);

        protected PropertyState State
        {
            // A missing state is read as Invisible.
            get => PropertyElement.GetPropState(PropertyKey) ?? PropertyState.Invisible;
            set
            {
                PropertyElement.SetPropState(PropertyKey, value);
                OnPropertyChanged(nameof(State), nameof(IsVisible), nameof(IsEditable));
            }
        }
        protected IF_Property PropertyElement { get; }
    }
}
