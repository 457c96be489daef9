namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates the columns of the NonCompliantPrinterSysObjectIDs table
	/// </summary>
	public enum NonCompliantPrinterSysObjectIDsColumn
	{
		/// <summary>
		/// Names must match the entity property names if used for property-based comparison.
		/// </summary>
		SysObjectID,
		Model,
	}
}
