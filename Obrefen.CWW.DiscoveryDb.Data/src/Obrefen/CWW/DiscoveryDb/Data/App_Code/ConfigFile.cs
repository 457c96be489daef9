using System;
using System.Configuration;

namespace Obrefen.CWW.DiscoveryDb.Data.App_Code
{
	/// <summary>
	/// The configuration the DataRepository reads its netTiersService section and connection
	/// strings from: the running program's own configuration file.
	/// </summary>
	public static class ConfigFile
	{
		/// <summary>When set, the name of the provider used instead of the section's default.</summary>
		public static string sqlProvider;

		public static Configuration CreateConnfiguration()
		{
			return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
		}
	}
}
