/*
 * Adds rule-based property validation to a model. Rules are grouped by property name in a
 * dictionary, and each property can have several. The IDataErrorInfo indexer returns the first
 * failing message for one property, and Error returns every failing message joined by newlines.
 * Rules are re-run each time an error is read, so results always follow the current property
 * values. When a validated property is raised as changed, Error, FailedRulesCount and HasErrors
 * are raised with it so that bound views refresh.
 */
using BRAMETRA.Mvvm.DataValidation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BRAMETRA.Mvvm
{
	public class ValidationModelBase : ModelBase, IDataErrorInfo
	{
		protected bool AutoNotifyErrorPropertiesChanged { get; } = true;

		private readonly Dictionary<string, RuleCollection> _Rules = new Dictionary<string, RuleCollection>();

		public string this[string property] => this.GetError(property);

		public virtual string Error
		{
			get
			{
				var allErrorMessages = new List<string>();

				foreach (var item in this._Rules.Keys)
				{
					this._Rules[item].VerifyRules();

					allErrorMessages
						.AddRange(this._Rules[item].Rules
								  .Where(rule => rule.HasError)
								  .Select(msg => msg.Error).ToList());
				}

				// Returns null rather than an empty string when nothing fails; failures "A" and
				// "B" give "A\nB".
				return allErrorMessages.Any() ? string.Join("\n", allErrorMessages) : null;
			}
		}

		/// <summary>
		/// Each collection re-verifies its rules; the counts are summed as long before being
		/// narrowed to uint.
		/// </summary>
		public virtual uint FailedRulesCount => (uint)this._Rules.Values.Sum(x => (long)x.FailedRulesCount);

		/// <summary>
		/// Any stops at the first collection with a violated rule, so later collections are not
		/// re-verified by this call.
		/// </summary>
		public virtual bool HasErrors => this._Rules.Values.Any(x => x.VerifyRules());

		public virtual bool HasError(string property) => !string.IsNullOrWhiteSpace(this.GetError(property));

		public virtual string GetError(string property)
		{
			// ContainsKey is checked first, so VerifyProperty's dictionary lookup cannot throw for
			// a property without rules; such a property yields null.
			return (this._Rules.ContainsKey(property) && !this.VerifyProperty(property, out string errorMsg))
				   ? errorMsg : null;
		}

		protected void AddValidationRule(string property, Func<bool> ruleDelegate, string errorMessage)
		{
			this.AddValidationRule(property, ruleDelegate, () => errorMessage);
		}

		/// <summary>
		/// Blank names are rejected here; a null rule delegate makes the ValidationRule constructor
		/// throw instead.
		/// </summary>
		protected void AddValidationRule(string property, Func<bool> ruleDelegate, Func<string> errorMessageDelegate)
		{
			if (string.IsNullOrWhiteSpace(property))
				throw new ArgumentException($"The {nameof(property)} can not be null or empty.", nameof(property));

			var rule = new ValidationRule(ruleDelegate, errorMessageDelegate);
			this.AddValidationRule(property, rule);
		}

		protected void AddValidationRule(string property, IValidationRule validationRule)
		{
			var rulesList = this.GetOrCreateRuleCollection(property);
			rulesList.AddValidationRule(validationRule);
		}

		protected override void OnPropertyChanged(params string[] propertyNames)
		{
			if (AllPropertiesAreAffected(propertyNames))
			{
				base.OnPropertyChanged(propertyNames);
				return;
			}

			if (AutoNotifyErrorPropertiesChanged)
			{
				// Using a set keeps the three extra names from appearing twice if the caller
				// already passed them.
				var newPropertyNames = new HashSet<string>(propertyNames);

				foreach (var item in propertyNames)
				{
					if (this._Rules.Keys.Contains(item))
					{
						newPropertyNames.Add("Error");
						newPropertyNames.Add("FailedRulesCount");
						newPropertyNames.Add("HasErrors");

						propertyNames = newPropertyNames.ToArray();

						// One validated property is enough to add the three names, so the scan
						// stops there.
						break;
					}
				}
			}

			base.OnPropertyChanged(propertyNames);
		}

		/// <summary>
		/// Rules for the same property accumulate across calls in the order they were added.
		/// </summary>
		private RuleCollection GetOrCreateRuleCollection(string property)
		{
			RuleCollection rulesList;

			if (this._Rules.ContainsKey(property))
			{
				rulesList = this._Rules[property];
			}
			else
			{
				rulesList = new RuleCollection();
				this._Rules.Add(property, rulesList);
			}

			return rulesList;
		}

		private bool VerifyProperty(string property, out string errorMsg)
		{
			errorMsg = null;

			// Stops at the first failing rule, so later rules for the property keep whatever Error
			// they had from earlier verification.
			foreach (var item in this._Rules[property].Rules)
			{
				if (!item.Verify())
				{
					errorMsg = item.Error;
					return false;
				}
			}

			return true;
		}
	}
}
