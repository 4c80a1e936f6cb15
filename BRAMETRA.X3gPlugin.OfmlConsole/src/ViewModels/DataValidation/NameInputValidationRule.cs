/*
 * Text input rule that rejects blank input and input already in a fixed set of names.
 * ScopeInputValidationRule only swaps the two messages through the virtual properties.
 */
using System;
using System.Collections.Generic;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using System.Windows.Controls;
using BRAMETRA.Wpf.Controls.Dialogs.DataValidation;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation
{
    public class NameInputValidationRule : TextInputValidationRule
    {
        #region Constructors                                                                                          
        public NameInputValidationRule(IEnumerable<string> alreadyTakenName)
            : base()
        {
            // The names are copied once, so later changes to the source sequence are not seen. The
            // default string comparer is case-sensitive, so "Name" is allowed when only "name" is
            // taken.
            AlreadyTakenName = new HashSet<string>(alreadyTakenName);
        }
        #endregion


        #region Properties...
        #region ...protected                                                                                          
        protected virtual string EmptyInputMsg
        {
            get { return Messages.NameCannotBeEmpty; }
        }

        protected virtual string InputIsAlreadyTakenMsg
        {
            get { return Messages.NameIsAlreadyTaken; }
        }
        #endregion

        #region ...private                                                                                            
        private HashSet<string> AlreadyTakenName { get; }
        #endregion
        #endregion


        #region Methods...
        #region ...public                                                                                             
        public override ValidationResult ValidateInput(string input)
        {
            // The blank check runs first, so a whitespace-only input reports the empty message
            // even if it is also in the set.
            if (String.IsNullOrWhiteSpace(input))
            {
                return new ValidationResult(false, EmptyInputMsg);
            }
            else if (AlreadyTakenName.Contains(input))
            {
                return new ValidationResult(false, InputIsAlreadyTakenMsg);
            }

            // Valid input carries no error content.
            return new ValidationResult(true, null);
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// Same checks as NameInputValidationRule, with scope-specific messages.
    /// </summary>
    public class ScopeInputValidationRule : NameInputValidationRule
    {
        #region Constructors                                                                                          
        public ScopeInputValidationRule(IEnumerable<string> alreadyTakenName)
            : base(alreadyTakenName)
        { }
        #endregion


        #region Properties...
        #region ...protected                                                                                          
        protected override string EmptyInputMsg
        {
            get { return Messages.ScopeCannotBeEmpty; }
        }

        protected override string InputIsAlreadyTakenMsg
        {
            get { return Messages.ScopeIsAlreadyInList; }
        }
        #endregion
        #endregion
    }
}
