/*
 * Shows the setup bits of a GoMetaType as a read-only set of named booleans for a property grid.
 * Refresh copies the result of GetSetup into GSetup. Every boolean is computed on read by testing
 * one GSetupModes flag against that stored value, so the flags hold no state of their own. The
 * constructor only keeps the meta type, so until Refresh runs GSetup holds the enum's default
 * value. Labels for the grid come from the GSetup localization resources named in each Display
 * attribute.
 */
using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.Mvvm;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails.ofml
{
    public class GSetupViewModel : ViewModelBase
    {
        /// <summary>
        /// Does not read the setup; callers need Refresh to populate GSetup.
        /// </summary>
        internal GSetupViewModel(GoMetaType goMetaType) => GoMetaType = goMetaType;

        /// <summary>
        /// HasFlag is true only when every bit of the given flag is also set in GSetup, so a flag
        /// made of several bits needs all of them.
        /// </summary>
        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.NoMTOrderRep_Name), Description = nameof(Localization.GSetup.NoMTOrderRep_Name))]
        public bool NoMTOrderRep => GSetup.HasFlag(GSetupModes.NoMTOrderRep);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.ChildOrderRep_Name), Description = nameof(Localization.GSetup.ChildOrderRep_Name))]
        public bool ChildOrderRep => GSetup.HasFlag(GSetupModes.ChildOrderRep);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.Gen2DSymbol_Name), Description = nameof(Localization.GSetup.Gen2DSymbol_Name))]
        public bool Gen2DSymbol => GSetup.HasFlag(GSetupModes.Gen2DSymbol);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.UseStdAttPts_Name), Description = nameof(Localization.GSetup.UseStdAttPts_Name))]
        public bool UseStdAttPts => GSetup.HasFlag(GSetupModes.UseStdAttPts);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.HideOrderNo_Name), Description = nameof(Localization.GSetup.HideOrderNo_Name))]
        public bool HideOrderNo => GSetup.HasFlag(GSetupModes.HideOrderNo);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.HideFilterMsg_Name), Description = nameof(Localization.GSetup.HideFilterMsg_Name))]
        public bool HideFilterMsg => GSetup.HasFlag(GSetupModes.HideFilterMsg);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.CollCheck_Name), Description = nameof(Localization.GSetup.CollCheck_Name))]
        public bool CollCheck => GSetup.HasFlag(GSetupModes.CollCheck);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.InheritSelObj_Name), Description = nameof(Localization.GSetup.InheritSelObj_Name))]
        public bool InheritSelObj => GSetup.HasFlag(GSetupModes.InheritSelObj);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.DelChildrenAP_Name), Description = nameof(Localization.GSetup.DelChildrenAP_Name))]
        public bool DelChildrenAP => GSetup.HasFlag(GSetupModes.DelChildrenAP);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.HideSideBySideMsg_Name), Description = nameof(Localization.GSetup.HideSideBySideMsg_Name))]
        public bool HideSideBySideMsg => GSetup.HasFlag(GSetupModes.HideSideBySideMsg);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.InitTmpChild_Name), Description = nameof(Localization.GSetup.InitTmpChild_Name))]
        public bool InitTmpChild => GSetup.HasFlag(GSetupModes.InitTmpChild);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.NoInheritNA_Name), Description = nameof(Localization.GSetup.NoInheritNA_Name))]
        public bool NoInheritNA => GSetup.HasFlag(GSetupModes.NoInheritNA);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.NoInitCollCheck_Name), Description = nameof(Localization.GSetup.NoInitCollCheck_Name))]
        public bool NoInitCollCheck => GSetup.HasFlag(GSetupModes.NoInitCollCheck);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.ChildSubPos_Name), Description = nameof(Localization.GSetup.ChildSubPos_Name))]
        public bool ChildSubPos => GSetup.HasFlag(GSetupModes.ChildSubPos);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.DelChildrenPropsChange_Name), Description = nameof(Localization.GSetup.DelChildrenPropsChange_Name))]
        public bool DelChildrenPropsChange => GSetup.HasFlag(GSetupModes.DelChildrenPropsChange);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.PropClassNA_Name), Description = nameof(Localization.GSetup.PropClassNA_Name))]
        public bool PropClassNA => GSetup.HasFlag(GSetupModes.PropClassNA);

        /// <summary>
        /// Hidden from the grid because its individual bits are already shown as the boolean
        /// properties above.
        /// </summary>
        [Browsable(false)]
        public GSetupModes GSetup
        {
            get => _GSetup;
            // Private; within the class only Refresh assigns it, raising change notification
            // through SetProperty.
            private set => SetProperty(ref _GSetup, value);
        }
        public GSetupModes _GSetup;

        /// <summary>
        /// The source read by Refresh, fixed at construction.
        /// </summary>
        private GoMetaType GoMetaType { get; }

        /// <summary>
        /// Prints the raw numeric value of the combined flags; if only flags with values 1 and 4
        /// were set, this would give "5".
        /// </summary>
        public override string ToString() => ((int)GSetup).ToString();

        /// <summary>
        /// Rereads the setup from the meta type on each call; nothing here caches it besides GSetup
        /// itself.
        /// </summary>
        internal void Refresh() => GSetup = GoMetaType.GetSetup();

    }
}
