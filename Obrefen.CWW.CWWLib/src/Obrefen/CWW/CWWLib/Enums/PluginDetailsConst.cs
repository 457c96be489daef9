namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Report column names of the plugin details report (the column lists reportDataFields offers).
	/// </summary>
	public static class PluginDetailsConst
	{
		public const string PluginDisplayStatus = "PluginDisplayStatus";
	}
}
