namespace Obrefen.CWW.DiscoveryDb.Entities.Validation
{
	using System;
	using System.Collections.ObjectModel;
	using System.Text;

	/// <summary>A rule that failed: its property and description.</summary>
	[Serializable]
	public class BrokenRule
	{
		private readonly ValidationRuleInfo rule;

		internal BrokenRule(ValidationRuleInfo rule)
		{
			this.rule = rule;
		}

		internal ValidationRuleInfo Rule
		{
			get { return rule; }
		}

		public string Property
		{
			get { return rule.PropertyName; }
		}

		public string Description
		{
			get { return rule.Args.Description; }
		}
	}

	/// <summary>The rules an entity breaks now.</summary>
	[Serializable]
	public class BrokenRulesList : Collection<BrokenRule>
	{
		internal void Add(ValidationRuleInfo rule)
		{
			Add(new BrokenRule(rule));
		}

		internal void Remove(ValidationRuleInfo rule)
		{
			for (int i = Count - 1; i >= 0; i--)
			{
				if (this[i].Rule == rule)
					RemoveAt(i);
			}
		}

		/// <summary>The descriptions of the broken rules of one property, one a line.</summary>
		public string GetPropertyErrorDescriptions(string propertyName)
		{
			StringBuilder sb = new StringBuilder();
			foreach (BrokenRule item in this)
			{
				if (item.Property == propertyName)
				{
					if (sb.Length > 0) sb.Append(Environment.NewLine);
					sb.Append(item.Description);
				}
			}
			return sb.ToString();
		}

		/// <summary>Every description, one a line.</summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (BrokenRule item in this)
			{
				if (sb.Length > 0) sb.Append(Environment.NewLine);
				sb.Append(item.Description);
			}
			return sb.ToString();
		}
	}
}
