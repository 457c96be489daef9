namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public enum EntityState
	{
		/// <summary>
		/// Unchanged is 0, so default(EntityState) and unassigned fields read as Unchanged.
		/// </summary>
		Unchanged = 0,
		Added = 1,
		Changed = 2,
		Deleted = 3
	}
}
