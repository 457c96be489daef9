namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// SMB naming limits: NetBIOS names are capped at 15 characters (as DevConfig.PropertyMaxLengthSMB).
	/// </summary>
	public static class Constants_SMB
	{
		public const int NetBIOSLength = 15;
	}
}
