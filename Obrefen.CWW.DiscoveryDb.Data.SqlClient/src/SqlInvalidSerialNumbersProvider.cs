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
#region SqlInvalidSerialNumbersProvider

/// <summary>
/// This class is the default provider for the InvalidSerialNumbers entity.
/// </summary>
[DataObject, CLSCompliant(true)]
public class SqlInvalidSerialNumbersProvider : SqlInvalidSerialNumbersProviderBase
{
	#region Custom
    #endregion
	
	#region Constructors
	/// <summary>
	///  Initializes a new instance of the SqlInvalidSerialNumbersProvider class.
	/// </summary>
	public SqlInvalidSerialNumbersProvider(System.String connectionString, bool useStoredProcedure, System.String providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
	#endregion
}

#endregion

}
