/*
 * Supplies a property grid with a runtime-built set of property descriptors by implementing
 * ICustomTypeDescriptor. Its property queries all return the lazily created Properties collection.
 * Subclasses decide that collection's contents in CreatePropertyCollection. Refresh discards the
 * collection so the next read rebuilds it, and a change to ShowInvisibleProperties triggers that
 * rebuild.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using System;
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public abstract class PropertyDetailsViewModel :
        DetailsViewModel,
        ICustomTypeDescriptor
    {
        [Browsable(false)]
        public bool ShowInvisibleProperties
        {
            get => _ShowInvisibleProperties;
            set
            {
                // Refresh runs only when SetProperty reports a change, so assigning the same value
                // does not rebuild.
                if (SetProperty(ref _ShowInvisibleProperties, value, nameof(ShowInvisibleProperties)))
                    Refresh();
            }
        }
        /// <summary>
        /// Starts from the saved user setting.
        /// </summary>
        private bool _ShowInvisibleProperties = UserSettings.Default.ObjectDetails_ShowInvisibleProperties;

        protected PropertyDetailsViewModel()
        {
        }

        protected PropertyDescriptorCollection Properties
        {
            get
            {
                if (_Properties is null)
                    _Properties = CreatePropertyCollection();

                return _Properties;
            }
            set => SetProperty(ref _Properties, value, nameof(Properties));
        }
        private PropertyDescriptorCollection _Properties = null;

        protected abstract PropertyDescriptorCollection CreatePropertyCollection();

        public AttributeCollection GetAttributes() => AttributeCollection.Empty;

        public string GetClassName() => null;

        public string GetComponentName() => null;

        public TypeConverter GetConverter() => null;

        public EventDescriptor GetDefaultEvent() => null;

        /// <summary>
        /// The first descriptor becomes the default, or null for an empty collection.
        /// </summary>
        public PropertyDescriptor GetDefaultProperty() => Properties.Count > 0 ? Properties[0] : null;

        public object GetEditor(System.Type editorBaseType) => null;

        public EventDescriptorCollection GetEvents() => null;

        public EventDescriptorCollection GetEvents(Attribute[] attributes) => null;

        public PropertyDescriptorCollection GetProperties() => GetProperties(null);

        /// <summary>
        /// The attribute filter is ignored; the grid always gets the full built collection.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) => Properties;

        public object GetPropertyOwner(PropertyDescriptor pd) => this;

        public override void Refresh()
        {
            Properties?.Clear();
            Properties = null;

            // Passes a null name, the INotifyPropertyChanged convention for all properties having
            // changed.
            OnPropertyChanged(null);
        }
    }
}
