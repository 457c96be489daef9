using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Contains methods that wrap all of the ConfigSetTaskssDetail table stored procedures.
	/// </summary>
	internal class ConfigSetTasksDetailDB : BaseDB, Obrefen.CWW.CWWLib.IConfigSetTasksDetailDB
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the ConfigSetTasksDetailDB class
		/// </summary>
		/// <param name="Dsn">Data Source Name</param>
		public ConfigSetTasksDetailDB( string Dsn ) : base( Dsn )
		{
		}
		#endregion

		#region Get
		/// <summary>
		/// This method calls the configSetTasksDetail_Get SPROC, which returns a
		/// Properties DataReader containing the specified ConfigSet.
		/// </summary>
		/// <param name="configSetsTaskID">The ConfigSetsTaskID.</param>
		/// <param name="printerID">The PrinterId.</param>
		/// <returns>An IDataReader (SqlDataReader) containing the information requested.</returns>
		public IDataReader Get( int configSetsTaskID, int printerID )
		{
			// This overload matches the values to the procedure's parameters by position, so the
			// array order must follow the procedure's parameter order.
			return SqlHelper.ExecuteReader( base.Dsn, "configSetTasksDetail_Get", 
				new object[] { configSetsTaskID, printerID } );
		}
		#endregion

		#region Delete
		/// <summary>
		/// This method calls the configSetTasksDetail_Delete SPROC. Deletes the specified ConfigSet.
		/// </summary>
		/// <param name="configSetsTaskID">The ConfigSetsTaskID.</param>
		public void Delete( int configSetsTaskID )
		{
			// Values are matched positionally to the procedure's parameters, so the procedure must
			// take the task id first.
			SqlHelper.ExecuteNonQuery( base.Dsn, "configSetTasksDetail_Delete",
				new object[] { configSetsTaskID } );
		}
		#endregion
	}
}
