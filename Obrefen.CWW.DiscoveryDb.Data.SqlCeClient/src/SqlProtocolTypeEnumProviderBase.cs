/*
 * Keeps the three settings a SQL Server Compact provider is built with: connection string,
 * stored-procedure flag and provider invariant name. The three-argument constructor stores them,
 * and the public properties read or replace them with no checks. After the parameterless
 * constructor all three keep their defaults (null, false, null) until the properties are set.
 */
#region Using Directives

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data.Common;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the base class for any <see cref="SqlProtocolTypeEnumProviderBase"/> implementation.
	/// It exposes methods to manipulate the items in the ProtocolTypeEnum table, as well as methods to map to the stored procedures.
	///</summary>	
	[CLSCompliant(true)]
	public class SqlProtocolTypeEnumProviderBase : ProtocolTypeEnumProviderBase
	{
		#region Declarations	
		
		/// <summary>
		/// Stays null unless the three-argument constructor or the ConnectionString setter assigns
		/// it.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// False by default, which is what the parameterless constructor leaves in place.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion Declarations

		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlProtocolTypeEnumProviderBase"/> class.
		///</summary>
		public SqlProtocolTypeEnumProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlProtocolTypeEnumProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		///<param name="providerInvariantName">The provider invariant name.</param>
		public SqlProtocolTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Each argument is stored exactly as passed, so null or empty strings are kept without
			// error.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion Constructors

		#region Properties			

		///<summary>
		/// Gets the ConnectionString value.
		///</summary>
		public string ConnectionString
		{
			get {return this._connectionString;}
			// Replaces the stored value outright, so the connection string can change after
			// construction.
			set {this._connectionString = value;}
		}
		
		///<summary>
		/// Gets the UseStoredProcedure value.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return this._useStoredProcedure;}
			set {this._useStoredProcedure = value;}
		}

		///<summary>
		/// Gets the ProviderInvariantName value.
		///</summary>
		public string ProviderInvariantName
		{
			get {return this._providerInvariantName;}
			set {this._providerInvariantName = value;}
		}
		
		#endregion Properties
	}
	
}
