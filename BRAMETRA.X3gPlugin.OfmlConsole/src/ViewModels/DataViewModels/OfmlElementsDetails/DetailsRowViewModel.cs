using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using BRAMETRA.Mvvm;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    /// <summary>
    /// One row of a detail in the details view: a browsable property of the detail (or of an expandable value) as
    /// TypeDescriptor gives it, named and described by its Display attribute, its value as its converter writes it.
    /// </summary>
    public class DetailsRowViewModel : ViewModelBase
    {
        private DetailsRowViewModel(object component, PropertyDescriptor descriptor)
        {
            Component = component;
            Descriptor = descriptor;
            Display = descriptor.Attributes.OfType<DisplayAttribute>().FirstOrDefault();

            // A detail refreshes its values by itself: the row reads its value again on each change (a value may
            // follow another property), its rows beneath only when the value itself is replaced.
            if (component is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += (sender, e) =>
                {
                    OnPropertyChanged(nameof(Value));
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == descriptor.Name)
                        OnPropertyChanged(nameof(Children));
                };
        }

        public string Name => Display?.GetName() ?? Descriptor.DisplayName;

        public string Description => Display?.GetDescription() ?? Descriptor.Description;

        public bool IsReadOnly => Descriptor.IsReadOnly;

        public string Value
        {
            get => Descriptor.Converter.ConvertToString(Descriptor.GetValue(Component));
            set => Descriptor.SetValue(Component, Descriptor.Converter.ConvertFromString(value));
        }

        /// <summary>The rows of an expandable value, null for any other.</summary>
        public List<DetailsRowViewModel> Children =>
            Descriptor.Converter.GetPropertiesSupported() ? GetRows(Descriptor.GetValue(Component)) : null;

        private object Component { get; }

        private PropertyDescriptor Descriptor { get; }

        private DisplayAttribute Display { get; }

        /// <summary>The browsable properties of a detail in their Display order; those without an order come last.</summary>
        public static List<DetailsRowViewModel> GetRows(object component)
        {
            if (component == null)
                return new List<DetailsRowViewModel>();

            return TypeDescriptor.GetProperties(component, new Attribute[] { BrowsableAttribute.Yes })
                                 .Cast<PropertyDescriptor>()
                                 .Select(x => new DetailsRowViewModel(component, x))
                                 .OrderBy(x => x.Display?.GetOrder() ?? int.MaxValue)
                                 .ToList();
        }
    }
}
