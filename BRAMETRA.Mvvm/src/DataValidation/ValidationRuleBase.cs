/*
 * Template for a validation rule. Verify runs the subclass check, then stores the failure message
 * in Error or clears it to null, so HasError follows the last verification.
 */
namespace BRAMETRA.Mvvm.DataValidation
{
	public abstract class ValidationRuleBase : IValidationRule
	{
		/// <summary>
		/// Error message, or null if there's no error/rule has not been verified yet.
		/// </summary>
		public string Error { get; private set; }

		public bool HasError => !(this.Error is null);

		/// <summary>
		/// Message to be set to the "Error" property when the rule fails.
		/// </summary>
		protected abstract string FailedRuleMessage { get; }

		public virtual bool Verify()
		{
			var result = this.VerifyRule();

			if (result)
			{
				this.ClearErrorMsg();
				return result;
			}

			// If FailedRuleMessage returns null, Error stays null and HasError reports false even
			// though Verify returns false.
			this.SetErrorMsg(this.FailedRuleMessage);

			return result;
		}

		protected abstract bool VerifyRule();

		protected void ClearErrorMsg() => this.SetErrorMsg(null);
		protected void SetErrorMsg(string message) => this.Error = message;
	}
}
