/*
 * Adapts one key of an IF_Property2 element to the property-row model, asking the element on every
 * read rather than caching. Visibility and editability are two bits of a Property2State, and the
 * setters keep the rule that an editable property is also visible.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public class IF_Property2PropertyViewModel :
        PropertyViewModel
    {

        public IF_Property2PropertyViewModel(
            IF_Property2 property2Element,
            Symbol propertyKey) :
            base(
                propertyKey) =>
            Property2Element = property2Element;

        /// <summary>
        /// Position and definition text come from the element for this key, looked up on each
        /// access.
        /// </summary>
        public override int Position => Property2Element.GetPropPos(PropertyKey);
        public override string PropertyDef => Property2Element.GetPropSpec(PropertyKey);

        public override string Name => Property2Element.GetPropName(PropertyKey);
        public override string Category => Property2Element.GetPropClass(PropertyKey);

        public override bool IsVisible
        {
            get => State.HasFlag(Property2State.Visible);
            set
            {
                // Hiding also clears Editable: from Visible|Editable, false leaves neither bit
                // set.
                if (value)
                    State |= Property2State.Visible;
                else
                    State &= ~(Property2State.Visible | Property2State.Editable);

                OnPropertyChanged(nameof(IsVisible));
            }
        }
        public override bool IsEditable
        {
            get => State.HasFlag(Property2State.Editable);
            set
            {
                // Making editable also sets Visible; clearing it leaves Visible as it was.
                if (value)
                    State |= (Property2State.Visible | Property2State.Editable);
                else
                    State &= ~Property2State.Editable;

                OnPropertyChanged(nameof(IsEditable));
            }
        }
        public override string Value => Property2Element.GetPropValue2(PropertyKey);

        protected Property2State State
        {
            get => Property2Element.GetPropState2(PropertyKey);
            set
            {
                // Writes straight to the element, then notifies both boolean views since either
                // may have changed.
                Property2Element.SetPropState2(PropertyKey, value);
                OnPropertyChanged(nameof(State), nameof(IsVisible), nameof(IsEditable));
            }
        }
        protected IF_Property2 Property2Element { get; }
    }
}
