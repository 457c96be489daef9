using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// The command for one of the provider's procedures ("dbo.Model_Get_List" ...): the stored
	/// procedure itself when the provider uses stored procedures, else the procedure's SQL from
	/// the Procedures.xml resource of this assembly (&lt;procedure owner="dbo" name="..."&gt;
	/// &lt;body&gt;SQL&lt;/body&gt;), with {0} where, {1} order, {2} first and {3} last row for the
	/// dynamic searches.
	/// </summary>
	public static class StoredProcedureProvider
	{
		private static Dictionary<string, string> bodies;
		private static readonly object syncRoot = new object();

		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (useStoredProcedure)
				return database.GetStoredProcCommand(commandName);
			return database.GetSqlStringCommand(GetProcedureBody(commandName));
		}

		/// <summary>
		/// A search built from a filter's parameters: the WHERE clause names only parameters and
		/// the ORDER BY only the entity's columns.
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			string where = parameters != null && parameters.Count > 0 ? "WHERE " + parameters.FilterExpression : string.Empty;
			string order = Utility.ParseSortExpression(columnEnum, orderBy);
			string body = string.Format(GetProcedureBody(commandName), where, order.Length > 0 ? "ORDER BY " + order : string.Empty, start, start + pageLength);
			return database.GetSqlStringCommand(body);
		}

		private static string GetProcedureBody(string commandName)
		{
			lock (syncRoot)
			{
				if (bodies == null)
					bodies = Load();
			}
			string body;
			if (!bodies.TryGetValue(commandName, out body))
				throw new ArgumentException("Cannot find the procedure '" + commandName + "' in the embedded procedures file.", "commandName");
			return body;
		}

		private static Dictionary<string, string> Load()
		{
			Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Assembly assembly = typeof(StoredProcedureProvider).Assembly;
			string resource = null;
			foreach (string name in assembly.GetManifestResourceNames())
			{
				if (name.EndsWith("Procedures.xml", StringComparison.OrdinalIgnoreCase))
					resource = name;
			}
			if (resource == null)
				return result;
			XmlDocument document = new XmlDocument();
			using (Stream stream = assembly.GetManifestResourceStream(resource))
				document.Load(stream);
			foreach (XmlElement procedure in document.SelectNodes("//procedure"))
			{
				XmlNode body = procedure.SelectSingleNode("body");
				if (body == null)
					continue;
				string name = procedure.GetAttribute("name");
				string owner = procedure.GetAttribute("owner");
				result[name] = body.InnerText;
				if (owner.Length > 0)
					result[owner + "." + name] = body.InnerText;
			}
			return result;
		}
	}
}
