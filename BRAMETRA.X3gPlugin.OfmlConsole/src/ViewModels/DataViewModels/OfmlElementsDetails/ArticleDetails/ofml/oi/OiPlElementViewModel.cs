/*
 * Extends the article details with the name, article object and add-state code of an OiPlElement.
 * It keeps its own reference to the element and reads these three values in its constructor and on
 * Refresh, alongside the base class's values.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System.ComponentModel;
using Display = System.ComponentModel.DataAnnotations.DisplayAttribute;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.ArticleDetails.ofml.oi
{
    public class OiPlElementViewModel : ArticleDetailsViewModelOfIF_Article
    {
        public OiPlElementViewModel(OiPlElement oiPlElement)
            : base(oiPlElement)
        {
            // The base constructor has already filled its own properties. This class's private
            // EvalProperties is a separate method and needs OiPlElement, so it runs only after
            // this assignment.
            OiPlElement = oiPlElement;

            EvalProperties();
        }


        #region Properties...
        #region ...public                                                                                             
        /// <summary>
        /// Hidden from the property grid.
        /// </summary>
        [
            Browsable(false)
        ]
        public string Name
        {
            get { return _Name; }
            private set
            {
                SetProperty(ref _Name, value);
            }
        }
        private string _Name;

        /// <summary>
        /// Order 1 places the object before the base entries, which use Orders 2 to 6.
        /// </summary>
        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "ArticleObject_Name",
            Description = "ArticleObject_Description",
            GroupName = "Group_Info",
            Order = 1)]
        public MObject ArticleObject
        {
            get { return _ArticleObject; }
            private set
            {
                SetProperty(ref _ArticleObject, value);
            }
        }
        private MObject _ArticleObject;

        /// <summary>
        /// Order 12 places this entry after all the base entries.
        /// </summary>
        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "AddStateCode_Name",
            Description = "AddStateCode_Description",
            GroupName = "Group_Info",
            Order = 12)]
        public string AddStateCode
        {
            get { return _AddStateCode; }
            private set
            {
                SetProperty(ref _AddStateCode, value);
            }
        }
        private string _AddStateCode;
        #endregion


        #region ...protected & internal                                                                               
        protected OiPlElement OiPlElement { get; }
        #endregion
        #endregion


        #region Methods...
        #region ...public                                                                                             
        public override void Refresh()
        {
            EvalProperties();
            // Own values are read first, so the base Refresh's all-properties notification also
            // covers them.
            base.Refresh();
        }
        #endregion


        #region ...private                                                                                            
        private void EvalProperties()
        {
            Name = OiPlElement.GetName();
            ArticleObject = OiPlElement.GetArticleObj();
            AddStateCode = OiPlElement.GetAddStateCode(null);
        }
        #endregion
        #endregion
    }
}
