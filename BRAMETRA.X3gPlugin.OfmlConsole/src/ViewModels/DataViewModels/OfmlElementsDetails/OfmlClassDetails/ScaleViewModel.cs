/*
 * Exposes a scale vector as three floats, ScalingWidth, ScalingHeight and ScalingDepth, mapped to
 * x, y and z. The read delegate fills the cached _Scale on construction and on each Refresh. Every
 * component setter edits the cache, pushes the full vector through the write delegate and
 * announces only its own name. Assigning Scale as a whole goes through SetProperty with all three
 * component names, so a Refresh also updates bindings on the individual scaling values.
 */
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails
{
    public class ScaleViewModel :
        ViewModelBase
    {
        private ScaleViewModel(Func<X3g.Plugin.GeVec3f> getScale, Action<GeVec3fArg> setScale)
        {
            GetScale = getScale;
            SetScale = setScale;
            Refresh();
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.ScalingWidth_Name), Description = nameof(ObjectDetailsView.ScalingWidth_Description))]
        public float ScalingWidth
        {
            get => _Scale.x;
            set
            {
                _Scale.x = value;
                // Writes all three axes at once, so the two untouched axes come from the cache,
                // which may lag the source until Refresh.
                SetScale(new GeVec3fArg(Scale));
                OnPropertyChanged(nameof(ScalingWidth));
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.ScalingHeight_Name), Description = nameof(ObjectDetailsView.ScalingHeight_Description))]
        public float ScalingHeight
        {
            get => _Scale.y;
            set
            {
                _Scale.y = value;
                SetScale(new GeVec3fArg(Scale));
                OnPropertyChanged(nameof(ScalingHeight));
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.ScalingDepth_Name), Description = nameof(ObjectDetailsView.ScalingDepth_Description))]
        public float ScalingDepth
        {
            get => _Scale.z;
            set
            {
                _Scale.z = value;
                SetScale(new GeVec3fArg(Scale));
                OnPropertyChanged(nameof(ScalingDepth));
            }
        }

        [Browsable(false)]
        protected X3g.Plugin.GeVec3f Scale
        {
            get => _Scale;
            set => SetProperty(ref _Scale, value, nameof(Scale), nameof(ScalingWidth), nameof(ScalingHeight), nameof(ScalingDepth));
        }
        private X3g.Plugin.GeVec3f _Scale;

        protected Func<X3g.Plugin.GeVec3f> GetScale { get; }
        protected Action<GeVec3fArg> SetScale { get; }

        internal void Refresh() => Scale = GetScale();

        /// <summary>
        /// For a scale of x 2, y 1, z 0.5 this returns "[2, 1, 0.5]"; number formatting follows the
        /// current culture.
        /// </summary>
        public override string ToString() => $"[{ScalingWidth}, {ScalingHeight}, {ScalingDepth}]";
    }
}
