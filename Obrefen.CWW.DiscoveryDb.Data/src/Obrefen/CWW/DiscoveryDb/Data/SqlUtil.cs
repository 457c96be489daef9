using System;

namespace Obrefen.CWW.DiscoveryDb.Data
{
	/// <summary>Values written into SQL text.</summary>
	public static class SqlUtil
	{
		/// <summary>The SQL null literal, and the value that stands for "not set".</summary>
		public const string NULL = "NULL";

		/// <summary>The value as a SQL string literal with its single quotes doubled; NULL for null.</summary>
		public static string Encode(string value)
		{
			if (value == null)
				return NULL;
			return "'" + value.Replace("'", "''") + "'";
		}
	}
}
