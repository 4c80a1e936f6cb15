/*
 * Presents a three-component size vector as separate Width, Height and Depth values, reading it
 * through one delegate and writing it back through another. The vector is cached in _Dimensions.
 * Each component setter changes that copy and then hands the whole vector, wrapped in a
 * GeVec3fArg, to the write delegate. Refresh is the only path that rereads the source, so a value
 * the target adjusts on write is seen here only after the next Refresh.
 */
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails
{
    public class DimensionsViewModel :
        ViewModelBase
    {
        private DimensionsViewModel(Func<X3g.Plugin.GeVec3f> getDimensions, Action<GeVec3fArg> setDimensions)
        {
            GetDimensions = getDimensions;
            SetDimensions = setDimensions;
            // Loads the cache before any binding reads a component; without it all three would
            // show the field's default value.
            Refresh();
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Width_Name), Description = nameof(ObjectDetailsView.Width_Description))]
        public float Width
        {
            get => _Dimensions.x;
            set
            {
                _Dimensions.x = value;
                // The whole vector is sent, so the other two components go out as last cached, not
                // as freshly read.
                SetDimensions(new GeVec3fArg(Dimensions));
                OnPropertyChanged(nameof(Width));
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Height_Name), Description = nameof(ObjectDetailsView.Height_Description))]
        public float Height
        {
            get => _Dimensions.y;
            set
            {
                _Dimensions.y = value;
                SetDimensions(new GeVec3fArg(Dimensions));
                OnPropertyChanged(nameof(Height));
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Depth_Name), Description = nameof(ObjectDetailsView.Depth_Description))]
        public float Depth
        {
            get => _Dimensions.z;
            set
            {
                _Dimensions.z = value;
                SetDimensions(new GeVec3fArg(Dimensions));
                OnPropertyChanged(nameof(Depth));
            }
        }

        [Browsable(false)]
        protected X3g.Plugin.GeVec3f Dimensions
        {
            get => _Dimensions;
            set => SetProperty(ref _Dimensions, value, nameof(Dimensions), nameof(Width), nameof(Height), nameof(Depth));
        }
        private X3g.Plugin.GeVec3f _Dimensions;

        protected Func<X3g.Plugin.GeVec3f> GetDimensions { get; }
        protected Action<GeVec3fArg> SetDimensions { get; }

        internal void Refresh() => Dimensions = GetDimensions();

        public override string ToString() => $"[{Width}, {Height}, {Depth}]";
    }
}
