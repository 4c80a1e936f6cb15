/*
 * Read-only PropertyDescriptor for one OFML property key, letting a property grid list OFML
 * properties as if they were CLR properties. Each constructor wraps the element and key in a
 * property view model of the matching kind. Category, display name and visibility come from that
 * view model. The value returned for any component is the view model itself, shown as an
 * expandable object.
 */
using System;
using System.ComponentModel;

using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.ofml.go;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public class OfmlPropertyDescriptor : PropertyDescriptor
    {
        private readonly TypeConverter _Converter = new ExpandableObjectConverter();
        private readonly Type _ComponentType = typeof(PropertyDetailsViewModel);

        /// <summary>
        /// The key cast to string becomes the descriptor's name, which Description also returns.
        /// </summary>
        internal OfmlPropertyDescriptor(IF_Property propertyElement, Symbol propertyKey) : base((string)propertyKey, new Attribute[0])
        {
            Property = new IF_PropertyPropertyViewModel(propertyElement, propertyKey);
        }
        internal OfmlPropertyDescriptor(IF_Property2 property2Element, Symbol propertyKey) : base((string)propertyKey, new Attribute[0])
        {
            Property = new IF_Property2PropertyViewModel(property2Element, propertyKey);
        }
        internal OfmlPropertyDescriptor(GoMetaType goMetaTypeElement, Symbol propertyKey) : base((string)propertyKey, new Attribute[0])
        {
            // HasFlag tests only the ChildCreatingProperty bit, so other mode bits do not change
            // which view model is chosen.
            if (goMetaTypeElement.GetPropMode(propertyKey).HasFlag(GoMetaTypePropertyModes.ChildCreatingProperty))
            {
                Property = new GoMetaTypeChildCreatingPropertyViewModel(goMetaTypeElement, propertyKey);
            }
            else
            {
                Property = new GoMetaTypePropertyViewModel(goMetaTypeElement, propertyKey);
            }
        }

        #region Properties (9)

        /// <summary>
        /// ExpandableObjectConverter lets the grid open the returned view model and show its own
        /// properties as sub-rows.
        /// </summary>
        public override TypeConverter Converter => _Converter;
        public override Type ComponentType => _ComponentType;
        public override string Description => Name;
        public override string Category => Property.Category;
        public override string DisplayName => Property.Name;
        /// <summary>
        /// The property detail view models filter on this value unless invisible properties are
        /// requested.
        /// </summary>
        public override bool IsBrowsable => Property.IsVisible;
        public override bool IsReadOnly => true;
        public override Type PropertyType => Property.GetType();

        protected PropertyViewModel Property { get; set; }

        #endregion Properties

        #region Methods (5)

        public override bool CanResetValue(object component)
        {
            return false;
        }
        /// <summary>
        /// The component argument is ignored; each descriptor returns the view model it built in
        /// its constructor.
        /// </summary>
        public override object GetValue(object component)
        {
            return Property;
        }
        public override void ResetValue(object component)
        {
        }
        /// <summary>
        /// Writes are ignored, in line with IsReadOnly always being true.
        /// </summary>
        public override void SetValue(object component, object value)
        {
        }
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        #endregion Methods
    }
}
