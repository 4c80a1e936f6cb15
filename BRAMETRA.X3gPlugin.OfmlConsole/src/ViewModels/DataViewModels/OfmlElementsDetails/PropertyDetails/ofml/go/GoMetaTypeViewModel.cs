/*
 * Builds the property list for a GoMetaType, choosing per key between the meta-type aware view and
 * the plain IF_Property2 view.
 */
using BRAMETRA.Ofml.Packages.ofml.go;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.Ofml.Packages;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails.ofml.go
{
    public class GoMetaTypeViewModel :
        PropertyDetailsViewModel
    {
        public GoMetaTypeViewModel(
            GoMetaType propertyElement) :
            base() =>
            PropertyElement = propertyElement;

        private GoMetaType PropertyElement { get; }

        protected override PropertyDescriptorCollection CreatePropertyCollection()
        {
            var propertyCollection = new List<PropertyDescriptor>();
            var propertyMetaTypes = PropertyElement.MTPropInfos;
            // Descriptors are added in the order GetPropKeys yields the keys.
            foreach (var property in PropertyElement.GetPropKeys())
            {
                PropertyDescriptor descriptor = null;
                // Keys with an entry in MTPropInfos get the GoMetaType descriptor; all others use
                // the same object viewed as IF_Property2.
                if (propertyMetaTypes.ContainsKey(property))
                    descriptor = GetGoMetaTypePropertyDescriptor(property);
                else
                    descriptor = GetPropertyDescriptor(property);

                // Non-browsable descriptors are dropped unless ShowInvisibleProperties is on, so
                // toggling it changes what the next rebuild includes.
                if (ShowInvisibleProperties || descriptor.IsBrowsable)
                    propertyCollection.Add(descriptor);
            }
            return new PropertyDescriptorCollection(propertyCollection.Where(x => x != null).ToArray());
        }

        /// <summary>
        /// Both helpers wrap the same element; only the constructor overload differs.
        /// </summary>
        private OfmlPropertyDescriptor GetGoMetaTypePropertyDescriptor(BRAMETRA.Data.Ofml.Symbol property) =>
            new OfmlPropertyDescriptor(this.PropertyElement, property);

        private OfmlPropertyDescriptor GetPropertyDescriptor(BRAMETRA.Data.Ofml.Symbol property) =>
            new OfmlPropertyDescriptor((IF_Property2)this.PropertyElement, property);
    }
}
