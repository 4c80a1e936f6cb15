/*
 * Extends the base details view model for elements that also expose IF_Complex, adding the
 * IsEnabledChildCD flag and a Dimensions row. The base constructor runs first and evaluates the
 * IF_Base members. Only afterwards is ComplexElement stored, Dimensions built and the complex
 * members evaluated. Refresh evaluates the complex members before calling the base Refresh, so the
 * base's all-properties notification covers them too.
 */
#nullable disable

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using BRAMETRA.Ofml.Packages;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails
{
    public class CommonDetailsViewModelOfIF_BaseIF_Complex
      : CommonDetailsViewModelOfIF_Base
    {
        #region Properties
        #region Field
        private bool _IsEnabledChildCD;
        private DimensionsViewModel _Dimensions;
        #endregion
        #region Property
        /// <summary>
        /// Order 16 fills the slot between the base class's IsEnabledCD at 15 and Position at 17.
        /// </summary>
        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.IsEnabledChildCD_Name),
            Description = nameof(ObjectDetailsView.IsEnabledChildCD_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 16)]
        public bool IsEnabledChildCD
        {
            get { return _IsEnabledChildCD; }
            set
            {
                // EnableChildCD or DisableChildCD runs only when SetProperty reports a change. The
                // first evaluation can therefore call one of them with the value just read.
                if (SetProperty(ref _IsEnabledChildCD, value, nameof(IsEnabledChildCD)))
                {
                    if (value)
                    {
                        ComplexElement.EnableChildCD();
                    }
                    else
                    {
                        ComplexElement.DisableChildCD();
                    }
                }
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Dimensions_Name),
            Description = nameof(ObjectDetailsView.Dimensions_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 19)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DimensionsViewModel Dimensions
        {
            get { return _Dimensions; }
            protected set { SetProperty(ref _Dimensions, value, nameof(Dimensions)); }
        }

        [Browsable(false)]
        protected IF_Complex ComplexElement { get; }
        #endregion
        #endregion





        public CommonDetailsViewModelOfIF_BaseIF_Complex(IF_Base baseElement, IF_Complex complexElement)
           : base(baseElement)
        {
            // Set only after base(baseElement) returns, so nothing in the base constructor can
            // reach the complex element.
            this.ComplexElement = complexElement;

            Dimensions = new DimensionsViewModel(complexElement);

            EvalProperties();
        }


        public override void Refresh()
        {
            EvalProperties();
            // The base Refresh runs last because its all-properties notification must follow the
            // updated complex values.
            base.Refresh();
        }

        /// <summary>
        /// This is not an override of the base method with the same name, so the base constructor's
        /// call never reaches it.
        /// </summary>
        private void EvalProperties()
        {
            IsEnabledChildCD = ComplexElement.IsEnabledChildCD();
            Dimensions.Refresh();
        }
    }
}
