#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data;

using System;
using System.Data.Common;
using System.ComponentModel;

using System.Xml.Serialization;

using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the instance class that exposes the properties and methods needed to access data.
	/// It extends the base class <see cref='Obrefen.CWW.DiscoveryDb.Data.Bases.ProtocolTypeEnumProviderBase'/>
	///</summary>
	///<remarks>
	/// The data access methods implementation of this class are intended to be agnostic of the source of the data. 
	/// This layer can be used against a table-data-gateway or a stored procedure or even inline SQL back-end.
	/// The choice of backend is made by setting the UseStoredProcedure on the concrete data access class.
	///</remarks>
	#region CLSCompliant Attribute
	/// <remarks>
	/// This attribute designates that this class and everything under it is CLS compliant.
	/// Be very careful with change the declaration of this class as well as the methods which contain this attribute.
	/// Make sure that you understand the CLS Specificaitons. 
	/// </remarks>
	[System.CLSCompliant(true)]
	#endregion
	[DataObject]
	public class GenericProtocolTypeEnumProvider : GenericProtocolTypeEnumProviderBase
	{
		#region Constructors

		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="connectionString">The connection information needed to connect to the datasource</param>
		/// <param name="useStoredProcedure">If true, the Load/Save methods use the stored procedures. If false, inline SQL will be used.</param>
		/// <param name="providerInvariantName">The provider to be used in order to connect to the datasource</param>
		public GenericProtocolTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
		#endregion
	}
}
