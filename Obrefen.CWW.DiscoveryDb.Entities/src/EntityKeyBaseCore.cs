using System;
using System.Xml.Serialization;
using System.Collections;
using System.Resources;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///	Base class for Entity Keys
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public abstract class EntityKeyBaseCore : IEntityKey
	{
		/// <summary>
		/// Load the Values from the given Dictionary
		/// </summary>
		public abstract void Load(IDictionary values);
		/// <summary>
		/// Convert to a Dictionary
		/// </summary>
		public abstract IDictionary ToDictionary();

		public override bool Equals( Object obj )
		{
			if (obj == null || this.GetType() != obj.GetType() )
			{
				return false;
			}

			// Equality is by ToString text and exact runtime type, so a key's ToString must
			// include every key field.
			return ToString() == obj.ToString();
		}

		public override int GetHashCode()
		{
			// The hash comes from the same text, which keeps it consistent with Equals.
			return ToString().GetHashCode();
		}
	}
}
