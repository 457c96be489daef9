using System;

namespace Obrefen.CWW.DiscoveryDb.Data.App_Code
{
	/// <summary>
	/// Text written with its single quotes doubled (escaped for SQL), and
	/// text read back from the database with its single quotes still doubled (as escaped for SQL)
	/// turned back into the text as entered.
	/// </summary>
	public static class ConvertString
	{
		public static string ConvertOneQuoteToTwo(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;
			return value.Replace("'", "''");
		}

		public static string ConvertTwoQuoteToOne(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;
			return value.Replace("''", "'");
		}
	}
}
