using System;
using System.Reflection;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The text an enum value stands for (a column's name in the table).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumTextValueAttribute : Attribute
	{
		private readonly string text;

		public EnumTextValueAttribute(string text)
		{
			this.text = text;
		}

		public string Text
		{
			get { return text; }
		}

		/// <summary>The text given to an enum value, or the value's own name where none is given.</summary>
		public static string GetText(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			EnumTextValueAttribute attribute = field == null ? null
				: (EnumTextValueAttribute)Attribute.GetCustomAttribute(field, typeof(EnumTextValueAttribute));
			return attribute != null ? attribute.Text : value.ToString();
		}
	}
}
