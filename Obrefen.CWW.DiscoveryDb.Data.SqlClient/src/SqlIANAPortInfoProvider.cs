using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
#region SqlIANAPortInfoProvider

/// <summary>
/// This class is the default provider for the <see cref="IANAPortInfoProviderBase"/> class.
/// </summary>
[DataObject, CLSCompliant(true)]
public class SqlIANAPortInfoProvider : SqlIANAPortInfoProviderBase
{
	#region Custom
    #endregion
	
	#region Constructors
	/// <summary>
	///  Initializes a new instance of the SqlIANAPortInfoProvider class.
	/// </summary>
	public SqlIANAPortInfoProvider(System.String connectionString, bool useStoredProcedure, System.String providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
	#endregion
}

#endregion

}
