using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Xsl;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Serializable and CLS compliant like the base class; it only adds a public parameterless
	/// constructor.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PrtMarkerColorantTable : PrtMarkerColorantTableBase
	{
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtMarkerColorantTable"></see> class.
		/// Public constructor for PrtMarkerColorantTable.
		/// </summary>
		public PrtMarkerColorantTable() : base()
		{}  
		#endregion
		
	}
}
