using System;
using System.Data.Common;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The OLE DB connection-string builder's part that Common uses on the registry DSN (its
	/// "Data Source", read and set, and the rebuilt string), over the plain DbConnectionStringBuilder:
	/// Mono has no System.Data.OleDb, whose builder throws NotImplementedException there.
	/// </summary>
	internal class OleDbDsnBuilder : DbConnectionStringBuilder
	{
		public OleDbDsnBuilder(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public string DataSource
		{
			get { object value; return TryGetValue("Data Source", out value) ? Convert.ToString(value) : ""; }
			set { this["Data Source"] = value; }
		}
	}
}
