/*
 * Exposes an IF_Article's program, article numbers and variant codes for a property grid, where
 * the Display attributes give localized labels, group and order. EvalProperties reads the values
 * from the article in the constructor and again on Refresh, which then raises change for all
 * properties. The raw variant codes are stored unchanged. Their getters optionally insert a line
 * break after each ';', controlled by user settings that every instance shares. Derived view
 * models run this constructor before their own.
 */
using System;
using System.Text.RegularExpressions;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.Ofml.Packages.ofml.oi;
using System.ComponentModel;
using Display = System.ComponentModel.DataAnnotations.DisplayAttribute;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.ArticleDetails
{
    public class ArticleDetailsViewModelOfIF_Article : DetailsViewModel
    {
        public ArticleDetailsViewModelOfIF_Article(IF_Article articleElement)
            : base()
        {
            ArticleElement = articleElement;

            // Runs inside the constructor, before any derived constructor body, so derived fields
            // are not yet set here.
            EvalProperties();
        }


        #region Properties...
        #region ...public                                                                                             
        /// <summary>
        /// Label and description are resource keys looked up in ObjectDetailsView; Order positions
        /// the entry within "Group_Info".
        /// </summary>
        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "Program_Name",
            Description = "Program_Description",
            GroupName = "Group_Info",
            Order = 2)]
        public Symbol Program
        {
            get { return _Program; }
            protected set
            {
                SetProperty(ref _Program, value);
            }
        }
        private Symbol _Program;

        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "ArticleNumber_Name",
            Description = "ArticleNumber_Description",
            GroupName = "Group_Info",
            Order = 3)]
        public string ArticleNumber
        {
            get { return _ArticleNumber; }
            protected set
            {
                SetProperty(ref _ArticleNumber, value);
            }
        }
        private string _ArticleNumber;

        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "VarCode_Name",
            Description = "VarCode_Description",
            GroupName = "Group_Info",
            Order = 4)]
        public string VarCode
        {
            // NOTE: Do not apply formatting to RAW VarCode data. Instad use GetVarCodeDisplayValue for string formattnig requirements..
            get { return GetVarCodeDisplayValue(_VarCode, FormatVarCode); }
            protected set
            {
                // Also raises change for VarCodeIsKeyValueList, because that property is derived
                // from VarCode.
                SetProperty(ref _VarCode, value, nameof(VarCode), nameof(VarCodeIsKeyValueList));
            }
        }
        private string _VarCode;

        [System.ComponentModel.Browsable(false)]
        public bool VarCodeIsKeyValueList
        {
            // Tests the VarCode getter's value, formatted or not. Null is treated as empty, which
            // does not match. Example: "A.b=1;C.d=x" matches as one "A.b=1;" entry followed by
            // "C.d=x", while "abc" does not match. With Multiline, one matching line is enough.
            get { return _KeyValueListRegex.IsMatch(VarCode ?? string.Empty); }
        }

        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "OfmlVarCode_Name",
            Description = "OfmlVarCode_Description",
            GroupName = "Group_Info",
            Order = 5)]
        public string OfmlVarCode
        {
            // NOTE: Do not apply formatting to RAW VarCode data. Instad use GetVarCodeDisplayValue for string formattnig requirements..
            get { return GetVarCodeDisplayValue(_OfmlVarCode, FormatOfmlVarCode); }
            protected set
            {
                SetProperty(ref _OfmlVarCode, value);
            }
        }
        private string _OfmlVarCode;

        [Display(
            ResourceType = typeof(ObjectDetailsView),
            Name = "ArticleNumberFinal_Name",
            Description = "ArticleNumberFinal_Description",
            GroupName = "Group_Info",
            Order = 6)]
        public string ArticleNumberFinal
        {
            get { return _ArticleNumberFinal; }
            protected set
            {
                SetProperty(ref _ArticleNumberFinal, value);
            }
        }
        private string _ArticleNumberFinal;
        /// <summary>
        /// At least one "word.word=value" pair is required; pairs are separated by ';' with no
        /// trailing ';'.
        /// </summary>
        private static readonly Regex _KeyValueListRegex = new Regex(@"^(\w+\.\w+=[\w.]*;)*(\w+\.\w+=[\w.]*)+$", RegexOptions.Multiline | RegexOptions.Compiled);

        [Browsable(false)]
        public bool FormatVarCode
        {
            // Backed by UserSettings.Default, so toggling the flag affects every instance. It is
            // not saved here.
            get { return UserSettings.Default.ObjectDetails_FormatVarCode; }
            set
            {
                UserSettings.Default.ObjectDetails_FormatVarCode = value;
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        public bool FormatOfmlVarCode
        {
            get { return UserSettings.Default.ObjectDetails_FormatOfmlVarCode; }
            set
            {
                UserSettings.Default.ObjectDetails_FormatOfmlVarCode = value;
                OnPropertyChanged();
            }
        }
        #endregion


        #region ...protected & internal                                                                               
        [Browsable(false)]
        protected IF_Article ArticleElement { get; }
        #endregion
        #endregion


        #region Methods...
        #region ...public                                                                                             
        /// <summary>
        /// OnPropertyChanged(null) follows the INotifyPropertyChanged convention that a null name
        /// means all properties changed.
        /// </summary>
        public override void Refresh()
        {
            EvalProperties();
            OnPropertyChanged(null);
        }
        #endregion


        #region ...private                                                                                            
        private void EvalProperties()
        {
            Program = ArticleElement.GetProgram();
            ArticleNumber = ArticleElement.GetXArticleSpec(XArticleSpecType.Base);
            VarCode = ArticleElement.GetXArticleSpec(XArticleSpecType.VarCode);
            OfmlVarCode = ArticleElement.GetXArticleSpec(XArticleSpecType.OfmlVarCode);
            ArticleNumberFinal = ArticleElement.GetXArticleSpec(XArticleSpecType.Final);
        }

        private string GetVarCodeDisplayValue(string value, bool formatVarCode)
        {
            // Example: "A.b=1;C.d=2" becomes "A.b=1;" + Environment.NewLine + "C.d=2". Null stays
            // null, and an unformatted value is returned as is.
            return (formatVarCode) ? value?.Replace(";", ";" + Environment.NewLine) : value;
        }
        #endregion
        #endregion
    }
}
