namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>How rows read again treat entities already tracked.</summary>
	public enum LoadPolicy
	{
		/// <summary>A tracked entity with changes keeps them; an unchanged one is refreshed.</summary>
		PreserveChanges,
		/// <summary>A tracked entity is refreshed from the row, its changes dropped.</summary>
		DiscardChanges
	}
}
