namespace Obrefen.CWW.DiscoveryDb.Entities.Validation
{
	using System;
	using System.Reflection;

	/// <summary>
	/// The rules the entities draw from their columns: a NOT NULL column and a column's maximum length.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>Broken when the property is null.</summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetPropertyValue(target, e.PropertyName) == null)
			{
				e.Description = string.Format("{0} cannot be null.", e.PropertyName);
				return false;
			}
			return true;
		}

		/// <summary>Broken when the string property is longer than <see cref="MaxLengthRuleArgs.MaxLength"/>.</summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			MaxLengthRuleArgs args = e as MaxLengthRuleArgs;
			if (args == null)
				throw new ArgumentException("Rule arguments must be MaxLengthRuleArgs.", "e");

			object value = GetPropertyValue(target, e.PropertyName);
			if (value != null && value.ToString().Length > args.MaxLength)
			{
				e.Description = string.Format("{0} can not exceed {1} characters.", e.PropertyName, args.MaxLength);
				return false;
			}
			return true;
		}

		private static object GetPropertyValue(object target, string propertyName)
		{
			PropertyInfo property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
			if (property == null)
				throw new ArgumentException(string.Format("{0} has no property {1}.", target.GetType().Name, propertyName));
			return property.GetValue(target, null);
		}

		/// <summary>The property and its maximum length.</summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private readonly int maxLength;

			public MaxLengthRuleArgs(string propertyName, int maxLength) : base(propertyName)
			{
				this.maxLength = maxLength;
			}

			public int MaxLength
			{
				get { return maxLength; }
			}
		}
	}
}
