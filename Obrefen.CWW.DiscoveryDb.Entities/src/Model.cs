using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// An object representation of the 'Model' table.
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class Model : ModelBase
	{
		/// <summary>
		/// Creates a new <see cref="Model"/> instance.
		/// </summary>
		public Model()
		{
		}
	}
}
