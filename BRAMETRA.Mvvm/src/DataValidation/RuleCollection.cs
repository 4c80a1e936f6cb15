/*
 * Holds the ordered validation rules for one property and evaluates them together. Both
 * VerifyRules and FailedRulesCount re-run every rule first, so each rule's HasError reflects
 * current values rather than an earlier check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.Mvvm.DataValidation
{
	internal class RuleCollection
	{
		public List<IValidationRule> Rules { get; } = new List<IValidationRule>();

		/// <summary>
		/// Returns the number of failed rules in the collection;
		/// returns zero if all rules are validated; otherwise returns an appropriate value.
		/// </summary>
		public uint FailedRulesCount
		{
			get
			{
				this.VerifyRules();
				// With three rules of which two fail, the sum is 2.
				return (uint)this.Rules.Sum(x => x.HasError ? 1 : 0);
			}
		}

		public void AddValidationRule(Func<bool> ruleDelegate, string errorMessage)
		{
			this.AddValidationRule(ruleDelegate, () => errorMessage);
		}

		public void AddValidationRule(Func<bool> ruleDelegate, Func<string> errorMessageDelegate)
		{
			this.AddValidationRule(new ValidationRule(ruleDelegate, errorMessageDelegate));
		}

		public void AddValidationRule(IValidationRule rule)
		{
			// Null rules are rejected so later loops over Rules never meet null.
			if (rule is null) throw new ArgumentNullException(nameof(rule), "Rule can not be null.");
			this.Rules.Add(rule);
		}

		/// <summary>
		/// Verifies the state of all the rules in the RuleCollection.
		/// Returns TRUE if any rule is violated; otherwise, returns FALSE.
		/// </summary>
		public bool VerifyRules()
		{
			// Every rule is verified, not just up to the first failure, so each rule's Error is
			// current.
			this.Rules.ForEach(rule => rule.Verify());

			return this.Rules.Any(x => x.HasError);
		}
	}
}
