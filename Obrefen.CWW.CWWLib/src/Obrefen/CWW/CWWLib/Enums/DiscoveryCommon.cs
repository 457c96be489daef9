namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Discovery values the CWWLib code compares with stored ones: mfgID holds manufacturer IDs
	/// (m_manufacturerID; 253 is the product's own make, as Metering and DeviceDB test). Used by
	/// SchedAuditLogRetrievalGroup.
	/// </summary>
	public static class DiscoveryCommon
	{
		public enum mfgID
		{
			OBREFEN = 253
		}
	}
}
