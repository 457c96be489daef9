#region Namespaces

#region Using directives

using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

#endregion

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// The entity object associated with the TypeEnum database object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class TypeEnum : TypeEnumBase
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnum"/> class.
		/// </summary>
		public TypeEnum()
		{
		}	
		#endregion
	}
}
