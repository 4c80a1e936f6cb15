/*
 * Base for detail views of an element type constrained to Primitive, whose title is the simple
 * name of that type argument, without namespace.
 */
using BRAMETRA.Ofml.Packages.brametra.afml;
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails
{
    public abstract class OfmlClassDetailsViewModel<T> :
        DetailsViewModel<T>
        where T : Primitive
    {
        protected OfmlClassDetailsViewModel(
            T ofmlElement) :
            base(
                ofmlElement)
        {
        }

        [Browsable(false)]
        public override string Title => typeof(T).Name;
    }
}
