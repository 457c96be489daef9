namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The notify-profile groups (gnp_groupID) AlertThreshold tells apart: the internal group 15
	/// ("Managed Devices") holds the remote-management profiles, which XDMAlertProfile stores with
	/// their own hidden device group; the default profiles stand in group 3, the every-device group.
	/// </summary>
	public enum AlertFilterGroupType
	{
		DefaultAlertProfileGroup = 3,
		InternalGroup = 15
	}
}
