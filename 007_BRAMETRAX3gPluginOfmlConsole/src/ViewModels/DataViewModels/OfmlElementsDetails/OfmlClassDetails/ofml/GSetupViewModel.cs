using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.Mvvm;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails.ofml
{
    public class GSetupViewModel : ViewModelBase
    {
        internal GSetupViewModel(GoMetaType goMetaType) => GoMetaType = goMetaType;

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.NoMTOrderRep_Name), Description = nameof(Localization.GSetup.NoMTOrderRep_Name))]
        public bool NoMTOrderRep => GSetup.HasFlag(GSetupModes.NO_MT_ORDER_REP);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.ChildOrderRep_Name), Description = nameof(Localization.GSetup.ChildOrderRep_Name))]
        public bool ChildOrderRep => GSetup.HasFlag(GSetupModes.CHILD_ORDER_REP);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.Gen2DSymbol_Name), Description = nameof(Localization.GSetup.Gen2DSymbol_Name))]
        public bool Gen2DSymbol => GSetup.HasFlag(GSetupModes.GEN_2D_SYMBOL);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.UseStdAttPts_Name), Description = nameof(Localization.GSetup.UseStdAttPts_Name))]
        public bool UseStdAttPts => GSetup.HasFlag(GSetupModes.USE_STD_ATT_PTS);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.HideOrderNo_Name), Description = nameof(Localization.GSetup.HideOrderNo_Name))]
        public bool HideOrderNo => GSetup.HasFlag(GSetupModes.HIDE_ORDER_NO);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.HideFilterMsg_Name), Description = nameof(Localization.GSetup.HideFilterMsg_Name))]
        public bool HideFilterMsg => GSetup.HasFlag(GSetupModes.HIDE_FILTER_MSG);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.CollCheck_Name), Description = nameof(Localization.GSetup.CollCheck_Name))]
        public bool CollCheck => GSetup.HasFlag(GSetupModes.COLL_CHECK);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.InheritSelObj_Name), Description = nameof(Localization.GSetup.InheritSelObj_Name))]
        public bool InheritSelObj => GSetup.HasFlag(GSetupModes.INHERIT_SEL_OBJ);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.DelChildrenAP_Name), Description = nameof(Localization.GSetup.DelChildrenAP_Name))]
        public bool DelChildrenAP => GSetup.HasFlag(GSetupModes.DEL_CHILDREN_AP);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.HideSideBySideMsg_Name), Description = nameof(Localization.GSetup.HideSideBySideMsg_Name))]
        public bool HideSideBySideMsg => GSetup.HasFlag(GSetupModes.HIDE_SIDE_BY_SIDE_MSG);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.InitTmpChild_Name), Description = nameof(Localization.GSetup.InitTmpChild_Name))]
        public bool InitTmpChild => GSetup.HasFlag(GSetupModes.INIT_TMP_CHILD);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.NoInheritNA_Name), Description = nameof(Localization.GSetup.NoInheritNA_Name))]
        public bool NoInheritNA => GSetup.HasFlag(GSetupModes.NO_INHERIT_NA);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.NoInitCollCheck_Name), Description = nameof(Localization.GSetup.NoInitCollCheck_Name))]
        public bool NoInitCollCheck => GSetup.HasFlag(GSetupModes.NO_INIT_COLL_CHECK);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.ChildSubPos_Name), Description = nameof(Localization.GSetup.ChildSubPos_Name))]
        public bool ChildSubPos => GSetup.HasFlag(GSetupModes.CHILD_SUB_POS);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.DelChildrenPropsChange_Name), Description = nameof(Localization.GSetup.DelChildrenPropsChange_Name))]
        public bool DelChildrenPropsChange => GSetup.HasFlag(GSetupModes.DEL_CHILDREN_PROPS_CHANGE);

        [Display(ResourceType = typeof(GSetup), Name = nameof(Localization.GSetup.PropClassNA_Name), Description = nameof(Localization.GSetup.PropClassNA_Name))]
        public bool PropClassNA => GSetup.HasFlag(GSetupModes.PROP_CLASS_NA);

        [Browsable(false)]
        public GSetupModes GSetup
        {
            get => _GSetup;
            private set => SetProperty(ref _GSetup, value);
        }
        public GSetupModes _GSetup;

        private GoMetaType GoMetaType { get; }

        public override string ToString() => ((int)GSetup).ToString();

        internal void Refresh() => GSetup = GoMetaType.GetSetup();

    }
}
