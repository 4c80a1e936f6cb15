/*
 * Validation rule built from two delegates. One decides whether the rule passes, and the other
 * supplies the failure message, which is evaluated anew at every failed verification.
 */
using System;

namespace BRAMETRA.Mvvm.DataValidation
{
	public class ValidationRule : ValidationRuleBase
	{
		#region [ Private Fields ]
		private readonly Func<bool> _RuleDelegate;

		private readonly Func<string> _Message;
		private static readonly Func<string> _FallbackMsg = () => "Error!";
		#endregion

		public ValidationRule(Func<bool> ruleDelegate, string message)
			: this(ruleDelegate, () => message)
		{
		}

		public ValidationRule(Func<bool> ruleDelegate, Func<string> messageDelegate)
		{
			if (ruleDelegate is null) throw new ArgumentNullException(nameof(ruleDelegate), "Rule delegate can not be null.");

			this._RuleDelegate = ruleDelegate;
			// A null message delegate falls back to a fixed text; a supplied delegate that returns
			// null still leaves Error null on failure.
			this._Message = messageDelegate ?? _FallbackMsg;
		}

		protected override string FailedRuleMessage => _Message?.Invoke();

		protected override bool VerifyRule() => this._RuleDelegate.Invoke();
	}
}
