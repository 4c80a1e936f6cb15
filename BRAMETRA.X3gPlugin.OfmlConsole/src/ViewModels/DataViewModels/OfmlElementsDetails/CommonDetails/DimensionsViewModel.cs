/*
 * Holds the width, height and depth of an IF_Complex element as float properties for one
 * expandable grid row. Values start at zero, are read in the constructor, and are read again
 * whenever the owning details view model calls Refresh.
 */
#nullable disable

using System.ComponentModel.DataAnnotations;

using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails
{
    public class DimensionsViewModel
      : ViewModelBase
    {
        #region Properties

        #region Field
        private float _Width = 0;
        private float _Height = 0;
        private float _Depth = 0;
        #endregion

        #region Property
        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Width_Name),
            Description = nameof(ObjectDetailsView.Width_Description))]
        public float Width
        {
            get { return _Width; }
            protected set { SetProperty(ref _Width, value, nameof(Width)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Height_Name),
            Description = nameof(ObjectDetailsView.Height_Description))]
        public float Height
        {
            get { return _Height; }
            protected set { SetProperty(ref _Height, value, nameof(Height)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Depth_Name),
            Description = nameof(ObjectDetailsView.Depth_Description))]
        public float Depth
        {
            get { return _Depth; }
            protected set { SetProperty(ref _Depth, value, nameof(Depth)); }
        }


        // Protected

        protected IF_Complex ComplexElement { get; }
        #endregion

        #endregion
        /// <summary>
        /// Reads the values at once, so a new instance shows the element's sizes rather than the
        /// zero defaults.
        /// </summary>
        internal DimensionsViewModel(IF_Complex complexElement)
        {
            this.ComplexElement = complexElement;

            Refresh();
        }


        /// <summary>
        /// Internal, so only code in this assembly, such as the complex details view model, can
        /// trigger a re-read. Each setter notifies only when its value changed.
        /// </summary>
        internal void Refresh()
        {
            Width = ComplexElement.GetWidth();
            Height = ComplexElement.GetHeight();
            Depth = ComplexElement.GetDepth();
        }

        /// <summary>
        /// Formats the three values as one OfmlVector in width, height, depth order. A
        /// TypeConverter's default string conversion uses ToString, so this is the text shown for
        /// the collapsed Dimensions row.
        /// </summary>
        public override string ToString()
        {
            return new OfmlVector<float>(Width, Height, Depth).ToString();
        }
    }
}
