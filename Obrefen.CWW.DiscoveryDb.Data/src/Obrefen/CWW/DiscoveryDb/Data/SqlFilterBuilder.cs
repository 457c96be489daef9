using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data
{
	/// <summary>
	/// Builds the WHERE clause of a search over one entity's columns. Conditions are joined with
	/// AND (or OR when built with useAnd false); a column is written as its table column in
	/// brackets and, with ignoreCase, text is compared in upper case.
	/// </summary>
	public abstract class SqlStringBuilder<EntityColumn> where EntityColumn : struct
	{
		private readonly StringBuilder sql = new StringBuilder();
		private readonly bool ignoreCase;
		private readonly string junction;

		protected SqlStringBuilder()
			: this(false, true)
		{
		}

		protected SqlStringBuilder(bool ignoreCase)
			: this(ignoreCase, true)
		{
		}

		protected SqlStringBuilder(bool ignoreCase, bool useAnd)
		{
			this.ignoreCase = ignoreCase;
			this.junction = useAnd ? "AND" : "OR";
		}

		public bool IgnoreCase
		{
			get { return ignoreCase; }
		}

		/// <summary>"AND" or "OR", the word between two conditions.</summary>
		public string Junction
		{
			get { return junction; }
		}

		/// <summary>Adds "column = value".</summary>
		public void AppendEquals(EntityColumn column, string value)
		{
			AppendCondition(column, "=", value);
		}

		/// <summary>Adds "column &lt; value".</summary>
		public void AppendLessThan(EntityColumn column, string value)
		{
			AppendCondition(column, "<", value);
		}

		/// <summary>Adds "column IS NOT NULL".</summary>
		public void AppendIsNotNull(EntityColumn column)
		{
			AppendSql(ColumnSql(column, false) + " IS NOT NULL");
		}

		/// <summary>Starts a new, empty clause.</summary>
		public virtual void Clear()
		{
			sql.Length = 0;
		}

		/// <summary>The WHERE clause, without the word WHERE.</summary>
		public override string ToString()
		{
			return sql.ToString();
		}

		private void AppendCondition(EntityColumn column, string op, string value)
		{
			bool text = IsText(column);
			string left = ColumnSql(column, text);
			string right = ValueSql(column, value);
			if (ignoreCase && text)
				right = "UPPER(" + right + ")";
			AppendSql(left + " " + op + " " + right);
		}

		private void AppendSql(string condition)
		{
			if (sql.Length > 0)
				sql.Append(" ").Append(junction).Append(" ");
			sql.Append(condition);
		}

		private string ColumnSql(EntityColumn column, bool text)
		{
			string name = "[" + ColumnName(column) + "]";
			return ignoreCase && text ? "UPPER(" + name + ")" : name;
		}

		/// <summary>The right-hand side of a condition on <paramref name="column"/>.</summary>
		protected abstract string ValueSql(EntityColumn column, string value);

		internal static Enum AsEnum(EntityColumn column)
		{
			return (Enum)(object)column;
		}

		internal static string ColumnName(EntityColumn column)
		{
			return EnumTextValueAttribute.GetText(AsEnum(column));
		}

		internal static ColumnEnumAttribute Describe(EntityColumn column)
		{
			return ColumnEnumAttribute.Get(AsEnum(column));
		}

		private static bool IsText(EntityColumn column)
		{
			ColumnEnumAttribute attribute = Describe(column);
			return attribute != null && attribute.SystemType == typeof(string);
		}
	}

	/// <summary>
	/// A WHERE clause with the values written into it as SQL literals: text quoted with its single
	/// quotes doubled, numbers checked to be numbers.
	/// </summary>
	public class SqlFilterBuilder<EntityColumn> : SqlStringBuilder<EntityColumn> where EntityColumn : struct
	{
		public SqlFilterBuilder() : base() { }
		public SqlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		public SqlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		protected override string ValueSql(EntityColumn column, string value)
		{
			if (value == null)
				return "NULL";
			ColumnEnumAttribute attribute = Describe(column);
			Type type = attribute != null ? attribute.SystemType : typeof(string);
			if (IsNumeric(type))
			{
				decimal number;
				if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
					throw new ArgumentException(string.Format("{0} is not a number for column {1}.", value, ColumnName(column)), "value");
				return number.ToString(CultureInfo.InvariantCulture);
			}
			if (type == typeof(bool))
				return SqlFilterParameter.ToBoolean(value) ? "1" : "0";
			return "'" + value.Replace("'", "''") + "'";
		}

		private static bool IsNumeric(Type type)
		{
			return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)
				|| type == typeof(decimal) || type == typeof(double) || type == typeof(float);
		}
	}

	/// <summary>
	/// A WHERE clause with a named parameter for each value (@Column, then @Column1, @Column2 ...
	/// when the column comes again); <see cref="GetParameters"/> gives the clause and the values.
	/// </summary>
	public class ParameterizedSqlFilterBuilder<EntityColumn> : SqlStringBuilder<EntityColumn> where EntityColumn : struct
	{
		private readonly List<SqlFilterParameter> parameters = new List<SqlFilterParameter>();

		public ParameterizedSqlFilterBuilder() : base() { }
		public ParameterizedSqlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		protected override string ValueSql(EntityColumn column, string value)
		{
			Enum key = AsEnum(column);
			int index = parameters.FindAll(delegate(SqlFilterParameter p) { return p.Column.Equals(key); }).Count;
			SqlFilterParameter parameter = new SqlFilterParameter(key, value, index);
			parameters.Add(parameter);
			return parameter.Name;
		}

		public override void Clear()
		{
			base.Clear();
			parameters.Clear();
		}

		/// <summary>The parameters in the order they were added, with the clause that names them.</summary>
		public SqlFilterParameterCollection GetParameters()
		{
			SqlFilterParameterCollection collection = new SqlFilterParameterCollection(parameters);
			collection.FilterExpression = ToString();
			return collection;
		}
	}

	/// <summary>One value of a parameterized filter: its column, name, database type and value.</summary>
	public class SqlFilterParameter
	{
		private readonly Enum column;
		private readonly string value;
		private readonly int index;

		public SqlFilterParameter(Enum column, string value, int index)
		{
			this.column = column;
			this.value = value;
			this.index = index;
		}

		public Enum Column
		{
			get { return column; }
		}

		/// <summary>The text value, as given to the builder.</summary>
		public string Value
		{
			get { return value; }
		}

		/// <summary>@Column for the column's first value, @Column1, @Column2 ... after.</summary>
		public string Name
		{
			get { return "@" + column.ToString() + (index > 0 ? index.ToString(CultureInfo.InvariantCulture) : string.Empty); }
		}

		public DbType DbType
		{
			get
			{
				ColumnEnumAttribute attribute = ColumnEnumAttribute.Get(column);
				return attribute != null ? attribute.DbType : DbType.String;
			}
		}

		/// <summary>The value converted to the column's type; DBNull for null.</summary>
		public object GetValue()
		{
			if (value == null)
				return DBNull.Value;
			ColumnEnumAttribute attribute = ColumnEnumAttribute.Get(column);
			Type type = attribute != null ? attribute.SystemType : typeof(string);
			if (type == typeof(string))
				return value;
			if (type == typeof(bool))
				return ToBoolean(value);
			if (type == typeof(Guid))
				return new Guid(value);
			if (type == typeof(DateTime))
				return DateTime.Parse(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		internal static bool ToBoolean(string value)
		{
			if (value == "1") return true;
			if (value == "0") return false;
			return bool.Parse(value);
		}
	}

	/// <summary>The parameters of a filter and the WHERE clause that uses them.</summary>
	public class SqlFilterParameterCollection : List<SqlFilterParameter>
	{
		private string filterExpression = string.Empty;

		public SqlFilterParameterCollection()
		{
		}

		public SqlFilterParameterCollection(IEnumerable<SqlFilterParameter> parameters)
			: base(parameters)
		{
		}

		public string FilterExpression
		{
			get { return filterExpression; }
			set { filterExpression = value ?? string.Empty; }
		}
	}
}
