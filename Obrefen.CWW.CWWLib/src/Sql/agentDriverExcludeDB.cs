using System;
using System.Collections.Specialized;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Keeps the list of excluded driver names, which is always replaced as a whole.
	/// </summary>
	internal class agentDriverExcludeDB : BaseDB, IagentDriverExcludeDB
	{
		[ Obsolete ( "Don't use agentDriverExcludeDB(); use agentDriverExcludeDB( string Dsn ) instead" ) ]
		public agentDriverExcludeDB ()
		{ }

		public agentDriverExcludeDB ( string Dsn ) : base(Dsn)
		{ }
		
		public StringCollection getExcludedDrivers ()
		{
			StringCollection drivers = new StringCollection ();
			using ( IDataReader reader = SqlHelper.ExecuteReader (Dsn, "agentDriverExclude_GetAll" ) )
			{
				while ( reader.Read () )
				{
					drivers.Add ( reader[ "ade_driverName" ].ToString () );
				}
			}
			return drivers;
		}
		
		/// <summary>
		/// Deletes everything and then inserts each name, each on its own call with no transaction,
		/// so a failed insert leaves a partial list and readers can see an empty one in between.
		/// </summary>
		public void setExcludedDrivers ( StringCollection drivers )
		{
			deleteAll ();
			foreach ( string driver in drivers )
			{
				insertDriver ( driver );
			}
		}
		
		private void deleteAll ()
		{
			SqlHelper.ExecuteNonQuery( Dsn, "agentDriverExclude_DeleteAll" );
		}
		
		private void insertDriver ( string driver )
		{
			// The Enterprise Library helper assigns the value to the procedure's parameters by
			// position, so the procedure must take the driver name as its first parameter.
			SqlHelper.ExecuteNonQuery( Dsn, "agentDriverExclude_Insert", driver );
		}
		
	}
}
