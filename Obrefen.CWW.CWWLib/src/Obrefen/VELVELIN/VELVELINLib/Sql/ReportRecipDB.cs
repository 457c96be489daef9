using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;



namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for the report recipients table (rr_ columns).
	/// </summary>
	internal class ReportRecipDB : BaseDB, IReportRecipDB
	{
        [Obsolete("Don't use ReportRecipDB(); use ReportRecipDB( string Dsn ) instead")]
        public ReportRecipDB():base()
		{
		}

        public ReportRecipDB( string Dsn )
            : base( Dsn )
		{
		}

		/// <summary>
		/// Deletes the requested report from the recipient list
		/// </summary>
		/// <param name="rr_reportID">The ID given to the report when it was initially entered</param>
		public bool Delete( int rr_reportID )
		{
			SqlParameter[] arParms = new SqlParameter[]{
														   new SqlParameter( "@rr_reportID", rr_reportID )
													   };

			SqlHelper.ExecuteNonQuery( Dsn, CommandType.StoredProcedure, "reportRecipients_Delete", arParms );

			return true;
		}


		/// <summary>
		/// Determines if the Report already exists in the data
		/// </summary>
		/// <param name="rr_reportRecipientsID">The Unique ID from the DB</param>
		/// <returns>True if report already exists</returns>
		public bool Exists( int rr_reportRecipientsID )
		{
			bool retval = false;


			SqlParameter[] arParms = new SqlParameter[]{
														   //The first parameter to be passed to the stored procedure
														   new SqlParameter( "@rr_reportRecipientsID", rr_reportRecipientsID ),
														   //Addr the RETURN_VALUE output parameter
														   new SqlParameter( "@retval", retval )
													   };

			//Addr the RETURN_VALUE output parameter
			arParms[1].Direction = ParameterDirection.Output;

			SqlHelper.ExecuteNonQuery( Dsn, CommandType.StoredProcedure, "reportRecipients_Exists", arParms );

			return (bool)arParms[1].Value;
		}


		/// <summary>
		/// Returns a SqlDataReader based on the rr_reportID  Primary Key
		/// An empty reader is returned if none is found
		/// </summary>
		/// <param name="rr_reportID">Primary Key</param>
		/// <returns>An empty reader or SqlReader is returned</returns>
		public IDataReader Get( int rr_reportID )
		{
			SqlParameter[] arParms = new SqlParameter[]{
                                                         
														   new SqlParameter( "@rr_reportID", rr_reportID )
													   };

			return SqlHelper.ExecuteReader( Dsn, CommandType.StoredProcedure, "reportRecipients_Get", arParms );
		}


		/// <summary>
		/// Returns a SqlDataReader of all the reports in the system
		/// If no reports exist an empty reader is returned
		/// </summary>
		/// <returns>An IDataReader instance or an empty SqlReader</returns>
		public IDataReader GetAll()
		{


			return SqlHelper.ExecuteReader( Dsn, CommandType.StoredProcedure, "reportRecipients_GetAll" );

		}




		/// <summary>
		/// Inserts a new report into the daatabase returns the rr_reportRecipientsID value
		/// of the uniquely identified report
		/// </summary>
		/// <param name="rr_reportID">ID for the Report</param>
		/// <param name="rr_emailAddress">Email Address associated with the Report</param>
		/// <returns>rr_reportRecipientsID value for the uniquely identified report</returns>
		public int Insert( int rr_reportID, string rr_emailAddress )
		{
            int retval = -1;
			SqlParameter[] arParms = new SqlParameter[]{
														   new SqlParameter( "@rr_reportID", rr_reportID ),
														   new SqlParameter( "@rr_emailAddress", rr_emailAddress ),
														   new SqlParameter( "@rr_reportRecipientsID", retval )
													   };
			//Addr the RETURN_VALUE output parameter
			arParms[2].Direction = ParameterDirection.Output;

			SqlHelper.ExecuteNonQuery( Dsn, CommandType.StoredProcedure, "reportRecipients_Insert", arParms );
			// Unboxing to int throws if the procedure returns DBNull or a non-int value.
			return (int)arParms[2].Value;
		}

		/// <summary>
		/// Updates a new report into the daatabase returns true if the report update completed successfully....
		/// </summary>
		/// <param name="rr_reportRecipientsID">Unique Recipient ID</param>
		/// <param name="rr_reportID">ID for the Report</param>
		/// <param name="rr_emailAddress">Email Address associated with the Report</param>
		/// <returns>true/false</returns>
		public bool Update( int rr_reportRecipientsID, int rr_reportID, string rr_emailAddress )
		{
			SqlParameter[] arParms = new SqlParameter[]{
														   new SqlParameter( "@rr_reportRecipientsID", rr_reportRecipientsID ),
														   new SqlParameter( "@rr_reportID", rr_reportID ),
														   new SqlParameter( "@rr_emailAddress", rr_emailAddress )
													   };

			SqlHelper.ExecuteNonQuery( Dsn, CommandType.StoredProcedure, "reportRecipients_Update", arParms );
			return true;
		}
	}
}
