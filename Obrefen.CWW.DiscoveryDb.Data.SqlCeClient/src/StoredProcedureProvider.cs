using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// The command for one of the provider's named procedures ("dbo.Model_Get_List" ...). SQL Server
	/// Compact has no stored procedures, so unless the provider is set to use them, the
	/// procedure's SQL is taken from the Procedures.xml resource of this assembly
	/// (&lt;procedures&gt;&lt;procedure owner="dbo" name="..."&gt;&lt;body&gt;SQL&lt;/body&gt;...).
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
