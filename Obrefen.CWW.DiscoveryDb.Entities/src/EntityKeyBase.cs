using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///  Base Class for all Entity Keys.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public abstract class EntityKeyBase : EntityKeyBaseCore
	{
	}
}
