/*
 * Validation rule that fails with the "class names cannot contain spaces" message when any entry
 * of DebugSetting.Classes contains a space character.
 */
using BRAMETRA.Mvvm.DataValidation;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using System.Linq;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation
{
    public class DebugSettingClassesNameNoSpaceRule : ValidationRuleBase
    {
        public DebugSettingClassesNameNoSpaceRule(DebugSetting debugSetting)
            : base() => DebugSetting = debugSetting;


        #region Properties...                                                                                         
        #region ...private                                                                                            
        /// <summary>
        /// The setting is read at verification time, so the rule always checks its current Classes.
        /// </summary>
        private DebugSetting DebugSetting { get; }
        #endregion

        #region ...protected                                                                                          
        protected override string FailedRuleMessage
        {
            get => Messages.ClassNamesCannotContainSpaces;
        }
        #endregion
        #endregion


        #region Methods...                                                                                            
        #region ...protected                                                                                          
        /// <summary>
        /// Blank or whitespace-only entries are skipped. For example, ["ab", "  "] passes and ["a
        /// b"] fails. Only the space character is checked; tabs are not.
        /// </summary>
        protected override bool VerifyRule() =>
            !DebugSetting.Classes.Any(x => !string.IsNullOrWhiteSpace(x) && x.Contains(" "));
        #endregion
        #endregion
    }
}
