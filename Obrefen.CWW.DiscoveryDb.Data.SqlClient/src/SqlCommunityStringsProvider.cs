using System;
using System.Data.Common;





#region Custom Namespaces


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

using Entlib = Microsoft.Practices.EnterpriseLibrary.Data;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the CommunityStringsProviderBase.
	/// </summary>
	///<remarks>
	/// As an Engineering practice we don't like public attributes but, this class is intended to be cloaked so that
	/// everyone accesses it through the base class and runtime linking never occurs.
	/// </remarks>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlCommunityStringsProvider : GenericClient.GenericCommunityStringsProviderBase // used to support extended methods
	{	
		#region Constructors
		
		///<summary>
		/// Constructor
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">If true use stored procedures, if false use SQL text.</param>
		///<param name="providerInvariantName">The connection type.</param>
		public SqlCommunityStringsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
        
		#endregion
        
	
	    

        /// <summary>
        /// Quotes are doubled for the write and restored afterwards, so the caller gets its own
        /// string back. The restore step runs even if the base call throws.
        /// </summary>
        public override bool Insert(TransactionManager transactionManager, CommunityStrings entity)
        {
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo(entity);
            try
            {
                bool ret = base.Insert(transactionManager, entity);
                state = EntityState.Unchanged;
                return ret;
            }
            finally
            {
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
        }

        public override bool Update(TransactionManager transactionManager, CommunityStrings entity)
        {
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo(entity);
            try
            {
                bool ret = base.Update(transactionManager, entity);
                state = EntityState.Unchanged;
                return ret;
            }
            finally
            {
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
        }
         
        private void ConvertOneQuoteToTwo(CommunityStrings entity)
        {
            // Events are turned off so the temporary value does not raise change events;
            // AcceptChanges keeps the rewrite from showing as a user edit.
            entity.SuppressEntityEvents = true;
            entity.CommString = ConvertString.ConvertOneQuoteToTwo(entity.CommString);
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }

        private void ConvertTwoQuoteToOne(CommunityStrings entity)
        {
            entity.SuppressEntityEvents = true;
            entity.CommString = ConvertString.ConvertTwoQuoteToOne(entity.CommString);
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }

	}
}
