/*
 * Property page for an element implementing IF_Property. Its descriptor collection holds one
 * read-only OfmlPropertyDescriptor per key from GetPropertyKeys, so a property grid shows the OFML
 * properties as rows. The mapping creates it by reflection and passes one IF_Property wrapper to
 * the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;

using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public class PropertyDetailsViewModelOfIF_Property : PropertyDetailsViewModel
    {
        #region Constructors (1)

        public PropertyDetailsViewModelOfIF_Property(IF_Property propertyElement)
        {
            PropertyElement = propertyElement;
        }

        #endregion Constructors

        #region Properties (1)

        private IF_Property PropertyElement { get; }

        #endregion Properties

        #region Methods (1)

        /// <summary>
        /// Keys keep the order GetPropertyKeys returns. Hidden keys are dropped unless
        /// ShowInvisibleProperties is set: keys a, b, c with b hidden give a and c. Each call
        /// builds new descriptors, and with them new property view models.
        /// </summary>
        protected override PropertyDescriptorCollection CreatePropertyCollection()
        {
            var properties = new List<OfmlPropertyDescriptor>();
            foreach (var propKey in PropertyElement.GetPropertyKeys())
            {
                var ofmlProperty = GetPropertyDescriptor(propKey);
                if (ShowInvisibleProperties || ofmlProperty.IsBrowsable)
                {
                    properties.Add(ofmlProperty);
                }
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }

        #endregion Methods

        #region Utility (1)

        private OfmlPropertyDescriptor GetPropertyDescriptor(Symbol property)
        {
            return new OfmlPropertyDescriptor(PropertyElement, property);
        }

        #endregion Utility
    }
}
