/*
 * Abstract base for the detail pages shown for an OFML element. The mapping sets the detail type,
 * title and description after it creates a page. The keep-open flag is stored per detail type in
 * the mapping's shared dictionary rather than on the page. The generic subclass adds the wrapped
 * OFML element, which the mapping passes to its constructor by reflection.
 */
using System.ComponentModel;

using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    public abstract class DetailsViewModel : ViewModelBase
    {
        #region Properties (5)

        [Browsable(false)]
        public virtual DetailType DetailType { get; protected set; } = DetailType.OfmlClass;
        [Browsable(false)]
        public virtual string Title { get; protected set; }
        [Browsable(false)]
        public virtual string Description { get; protected set; }
        [Browsable(false)]
        public virtual bool KeepOpen
        {
            // The value is read per DetailType, so all pages of one detail type share it. A detail
            // type that was never set reads as open.
            get => OfmlClassToDetailsMapping.GetKeepObjectDetailsOpen(DetailType);
            // The new value goes to the mapping, which also rewrites the user settings string for
            // every detail type.
            set => SetProperty(KeepOpen, value,
                               setPropertyAction: () => OfmlClassToDetailsMapping.SetKeepObjectDetailsOpen(DetailType, value),
                               propertyNames: nameof(KeepOpen));
        }
        [Browsable(false)]
        public virtual bool DetailsAvailable => true;

        #endregion Properties

        #region Members (4)

        public void SetTitle(string title)
        {
            Title = title;
        }
        public void SetDescription(string description)
        {
            Description = description;
        }
        public void SetDetailType(DetailType detailType)
        {
            DetailType = detailType;
        }
        public abstract void Refresh();

        #endregion Members
    }

    public abstract class DetailsViewModel<T> : DetailsViewModel
        where T : Primitive
    {
        /// <summary>
        /// The mapping calls this through Activator.CreateInstance with one element argument. A
        /// concrete subclass therefore needs a public constructor that takes exactly that wrapper.
        /// </summary>
        protected DetailsViewModel(T ofmlElement)
        {
            OfmlElement = ofmlElement;
        }

        protected T OfmlElement { get; }
    }
}
