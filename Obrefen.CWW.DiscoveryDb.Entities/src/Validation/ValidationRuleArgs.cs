namespace Obrefen.CWW.DiscoveryDb.Entities.Validation
{
	using System;

	/// <summary>
	/// What a rule checks (the property name) and what it says when broken (Description).
	/// </summary>
	public class ValidationRuleArgs
	{
		private string propertyName;
		private string description;

		public ValidationRuleArgs(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public string PropertyName
		{
			get { return propertyName; }
		}

		/// <summary>Set by the rule when it fails.</summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public override string ToString()
		{
			return propertyName;
		}
	}
}
