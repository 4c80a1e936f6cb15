/*
 * Picks the WPF DataTemplate for a details view model by looking up a resource whose key is the
 * string form of its DetailType, starting from the container element.
 */
using System.Windows;
using System.Windows.Controls;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    public class ObjectDetailsTemplateSelector : DataTemplateSelector
    {
        public override System.Windows.DataTemplate SelectTemplate( object item, System.Windows.DependencyObject container )
        {
            if (item == null)
                return null;

            FrameworkElement element = container as FrameworkElement;
            if( element == null )
                return null;

            // Items that are not a DetailsViewModel fall back to the default DataTemplateSelector
            // behaviour.
            DetailsViewModel detailsViewModel = item as DetailsViewModel;
            if( detailsViewModel == null )
                return base.SelectTemplate( item, container );

            return this.GetResource( element, detailsViewModel.DetailType.ToString() );
        }


        private DataTemplate GetResource( FrameworkElement element, string resourceName )
        {
            // Yields null when no resource has that key or when the resource found is not a
            // DataTemplate.
            return element.TryFindResource( resourceName ) as DataTemplate;
        }
    }
}
