namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The add-in update settings AppSettingsDB keeps: the update preference (as_UpdatePreference)
	/// and the upgrade status (UpgradeStatus), each defaulting to the member named here.
	/// </summary>
	public static class AddInManager
	{
		public enum UPDATE_OPTION
		{
			MEDIUM = 1
		}

		public enum E_UpdateStatus
		{
			UNINITIALIZED = -1
		}
	}
}
