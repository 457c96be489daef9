#region Using Directives

using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///   Represents a row of the '<c>Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable</c>' table.
	/// </summary>
    [Serializable]
	[CLSCompliant(true)]
    public class XcmDevDetailTable : XcmDevDetailTableBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDevDetailTable"/> class.
		/// </summary>
		public XcmDevDetailTable(){}

		#endregion
	}
}
