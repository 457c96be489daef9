namespace Obrefen.CWW.DiscoveryDb.Entities.Validation
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The rules of one entity. Each rule is a handler over a property; running the rules of a
	/// property replaces that property's broken rules.
	/// </summary>
	public class ValidationRules
	{
		private readonly object target;
		private readonly List<ValidationRuleInfo> rules = new List<ValidationRuleInfo>();
		private readonly BrokenRulesList brokenRules = new BrokenRulesList();

		public ValidationRules(object target)
		{
			this.target = target;
		}

		/// <summary>Adds a rule over the named property.</summary>
		public void AddRule(ValidationRuleHandler handler, string propertyName)
		{
			AddRule(handler, new ValidationRuleArgs(propertyName));
		}

		/// <summary>Adds a rule with its arguments (property name and limits).</summary>
		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			rules.Add(new ValidationRuleInfo(target, handler, args));
		}

		/// <summary>Runs the rules of one property.</summary>
		public void ValidateRules(string propertyName)
		{
			foreach (ValidationRuleInfo rule in rules)
			{
				if (rule.PropertyName == propertyName)
					Check(rule);
			}
		}

		/// <summary>Runs every rule.</summary>
		public void ValidateRules()
		{
			foreach (ValidationRuleInfo rule in rules)
				Check(rule);
		}

		private void Check(ValidationRuleInfo rule)
		{
			brokenRules.Remove(rule);
			if (!rule.Invoke())
				brokenRules.Add(rule);
		}

		/// <summary>True when no rule is broken since the last run.</summary>
		public bool IsValid
		{
			get { return brokenRules.Count == 0; }
		}

		public BrokenRulesList GetBrokenRules()
		{
			return brokenRules;
		}
	}

	/// <summary>A rule bound to its target.</summary>
	public class ValidationRuleInfo
	{
		private readonly object target;
		private readonly ValidationRuleHandler handler;
		private readonly ValidationRuleArgs args;

		public ValidationRuleInfo(object target, ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.target = target;
			this.handler = handler;
			this.args = args;
		}

		public string PropertyName
		{
			get { return args.PropertyName; }
		}

		public ValidationRuleArgs Args
		{
			get { return args; }
		}

		public bool Invoke()
		{
			return handler(target, args);
		}
	}
}
