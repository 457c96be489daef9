using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Data.SqlTypes;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	/// <summary>
	/// This class is the DAL DB Provider that can retrieve and persist TypeEnum objects.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlTypeEnumProvider : GenericClient.GenericTypeEnumProviderBase
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the SqlTypeEnumProvider class.
		/// </summary>
		public SqlTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		#endregion
		
		#region BulkInsert Methods
		///<summary>
		/// 	Bulk inserts an collection of IDENTITY TypeEnum objects into the datasource.
		/// </summary>
		/// <param name="dataProvider">The DAL provider base class.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entityList">Collection of <see cref="TypeEnum"/> objects to insert.</param>
		/// <remarks>
		/// Unlike other DAL methods, this method does not actually perform a bulk insert. The method actually inserts the
		/// entity items one by one.
		/// </remarks>
		public override void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<TypeEnum> entityList)
		{	
            // Builds the query string regarding to the entityList
            StringBuilder queryString = new StringBuilder();

			// Set the options to allow explicit insert values into an IDENTITY column
			queryString.Append("set identity_insert [dbo].[TypeEnum] on ");
			// All inserts are built into one batch, between turning identity_insert on and off for
			// the table, so that the fixed TypeEnumID values are kept. If the batch fails partway,
			// the off statement at the end does not run.
			foreach(TypeEnum entity in entityList)
            {         	
				// Build the INSERT query for each TypeEnum
				queryString.Append("INSERT INTO [dbo].[TypeEnum] ([TypeEnumID],[Name]) VALUES (");
				// TypeEnumID is written as an integer literal, so it adds no quoting of its own.
				queryString.Append(entity.TypeEnumID);
				queryString.Append(", '");
				// Doubling single quotes keeps a name inside its string literal. A null name is
				// appended as nothing, which stores an empty string rather than NULL.
				queryString.Append(entity.Name == null ? null : entity.Name.Replace("'", "''"));
				queryString.Append("') ");
			}		
			// Reset the identity_insert options
			queryString.Append(" set identity_insert [dbo].[TypeEnum] off ");
				
            // Calls ExecuteNoQuery to perform the entityList insertion
            dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, queryString.ToString());
		}
		#endregion
		
	} // end class
} // end namespace
