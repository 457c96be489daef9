#region Using Directives

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the Data Access Logic Component for the DiscoveredBy business entity.
	/// It exposes complete data access functionalities such as:
	///		- Standard Get/Find operations that are exclusively based on Primary Keys, Unique Keys, and Foreign Keys.
	///		- Iterate over the business entity records.
	///		- Delete, Insert and Update operations.
	///		- Data Binds to ASP.NET DataGrid, DropDownList, CheckBoxList, RadioButtonList, ListBox Web Server Controls.
	///	This class can be used to interact with all sorts of SQL Server databases including version 7.0, 2000 and 2005.
	///</summary>
	///<remarks>
	/// Database and connection properties are set in the constructor of the <see cref="DiscoveredByProvider"/> class.<br/>
	/// Multiple database support is done using one instance of the <see cref="DiscoveredByProvider"/> per Database.<br/>
	/// The Entity classes, <see cref="DiscoveredByKey"/> are found under the "Entities" directory.
	///</remarks>
	///<Revision>
	/// <CreatedByFormat>CodeSmith (CWW Version)</CreatedByFormat>
	/// <CreatedVersion>3.3.0.0</CreatedVersion>
	/// <CreationTime>01/24/2015 09:58:15PM</CreationTime>
	/// </Revision>
	[DataObject, CLSCompliant(true)]    
	public class SqlDiscoveredByProvider : SqlDiscoveredByProviderBase 
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveredByProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDiscoveredByProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		#endregion
	} // end class
} // end namespace
