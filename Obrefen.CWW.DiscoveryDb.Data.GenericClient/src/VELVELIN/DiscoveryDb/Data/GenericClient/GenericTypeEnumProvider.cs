/*
 * Exposes the generic TypeEnum provider as a public, CLS-compliant data object. All behaviour
 * comes from GenericTypeEnumProviderBase.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;


using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.GenericClient;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic ADO.NET 2.0 implementation of the TypeEnum object.
	///</summary>
	[CLSCompliant(true), DataObject]
	public class GenericTypeEnumProvider : GenericTypeEnumProviderBase
{
	/// <summary>
	/// This is the only constructor, so the three settings must be supplied when the object is
	/// created; they are passed unchanged to the base.
	/// </summary>
	public GenericTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) 
			: base (connectionString, useStoredProcedure, providerInvariantName)
	{
	}
}
}
