using System;
using System.Data;
using System.Reflection;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Describes the table column an entity's column enum value stands for: its name, .NET and
	/// database types, key/identity flags, whether it takes null and its length.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ColumnEnumAttribute : Attribute
	{
		private readonly string name;
		private readonly Type systemType;
		private readonly DbType dbType;
		private readonly bool isPrimaryKey;
		private readonly bool isIdentity;
		private readonly bool allowDbNull;
		private readonly int length;

		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.name = name;
			this.systemType = systemType;
			this.dbType = dbType;
			this.isPrimaryKey = isPrimaryKey;
			this.isIdentity = isIdentity;
			this.allowDbNull = allowDbNull;
			this.length = length;
		}

		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull, -1)
		{
		}

		public string Name { get { return name; } }
		public Type SystemType { get { return systemType; } }
		public DbType DbType { get { return dbType; } }
		public bool IsPrimaryKey { get { return isPrimaryKey; } }
		public bool IsIdentity { get { return isIdentity; } }
		public bool AllowDbNull { get { return allowDbNull; } }
		public int Length { get { return length; } }

		/// <summary>The column description on an enum value, or null.</summary>
		public static ColumnEnumAttribute Get(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			return field == null ? null
				: (ColumnEnumAttribute)Attribute.GetCustomAttribute(field, typeof(ColumnEnumAttribute));
		}
	}
}
