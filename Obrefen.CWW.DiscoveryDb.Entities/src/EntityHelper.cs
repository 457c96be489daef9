using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>Deep copies of entities, through serialization of the whole graph.</summary>
	public static class EntityHelper
	{
		public static T Clone<T>(T item)
		{
			if (item == null)
				return item;
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, item);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}
	}

	/// <summary>Converts key values read from dictionaries to the key's type.</summary>
	public static class EntityUtil
	{
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null || value is DBNull)
				return null;
			Type target = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
			if (target.IsInstanceOfType(value))
				return value;
			if (target == typeof(Guid))
				return new Guid(value.ToString());
			if (target.IsEnum)
				return Enum.Parse(target, value.ToString());
			return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
