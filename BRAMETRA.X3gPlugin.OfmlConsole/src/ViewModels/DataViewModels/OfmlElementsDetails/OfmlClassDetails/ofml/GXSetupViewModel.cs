/*
 * Shows a GoMetaType's setup flags as read-only booleans, one per flag, for display with localized
 * names. Refresh reads the flags from the GoMetaType and stores them through SetProperty. Each
 * boolean getter tests one flag of that stored value, so each getter reflects the enum's zero
 * value until Refresh runs.
 */
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails.ofml
{
    public class GXSetupViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing store for GXSetup; only the GXSetup setter routes writes through SetProperty.
        /// </summary>
        public GXSetupModes _GXSetup;

        [Display(ResourceType = typeof(GXSetup), Name = nameof(Localization.GXSetup.CollCheckTranslate_Name), Description = nameof(Localization.GXSetup.CollCheckTranslate_Name))]
        public bool CollCheckTranslate { get => GXSetup.HasFlag(GXSetupModes.CollCheckTranslate); }

        [Display(ResourceType = typeof(GXSetup), Name = nameof(Localization.GXSetup.CollCheckRotate_Name), Description = nameof(Localization.GXSetup.CollCheckRotate_Name))]
        public bool CollCheckRotate { get => GXSetup.HasFlag(GXSetupModes.CollCheckRotate); }
        [Display(ResourceType = typeof(GXSetup), Name = nameof(Localization.GXSetup.NoCollCheckMC_Name), Description = nameof(Localization.GXSetup.NoCollCheckMC_Name))]
        public bool NoCollCheckMC { get => GXSetup.HasFlag(GXSetupModes.NoCollCheckMC); }

        [Display(ResourceType = typeof(GXSetup), Name = nameof(Localization.GXSetup.Feedback3D_Name), Description = nameof(Localization.GXSetup.Feedback3D_Name))]
        public bool Feedback3D { get => GXSetup.HasFlag(GXSetupModes.Feedback3D); }
        /// <summary>
        /// Hidden from property browsing so that only the four boolean views of the flags appear.
        /// </summary>
        [Browsable(false)]
        public GXSetupModes GXSetup
        {
            get => _GXSetup;
            private set => SetProperty(ref _GXSetup, value);
        }

        private GoMetaType GoMetaType { get; }


        internal GXSetupViewModel(GoMetaType goMetaType)
        {
            this.GoMetaType = goMetaType;
        }
        public override string ToString()
        {
            // Prints the combined flags as their underlying integer, not as enum member names.
            return ((int)GXSetup).ToString();
        }
        internal void Refresh()
        {
            // Assigns through the private setter so SetProperty handles the change rather than a
            // bare field write.
            GXSetup = GoMetaType.GetXSetup();
        }

    }
}
