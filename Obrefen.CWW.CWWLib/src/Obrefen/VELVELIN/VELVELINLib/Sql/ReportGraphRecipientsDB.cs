using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for email recipients attached to a report or graph definition.
    /// </summary>
    internal class ReportGraphRecipientsDB : BaseDB, IReportGraphRecipientsDB
    {
        [Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
        public ReportGraphRecipientsDB():base()
        {
        }

        public ReportGraphRecipientsDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Returns the new recipient id when the procedure returns 0. Otherwise it returns the
        /// rows-affected count, so callers cannot tell an error apart from an id by type alone.
        /// </summary>
        public int Insert(int reportGraphID, string emailAddress)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@ReportGraphID", reportGraphID),
                new SqlParameter("@EmailAddress", emailAddress),
                new SqlParameter("@ID", SqlDbType.Int)
                , new SqlParameter()
                };

            // @ID carries the new key back from the procedure.
            arParms[2].Direction = ParameterDirection.Output;
            //Addr the RETURN_VALUE output parameter
            arParms[3].ParameterName = "@RETURN_VALUE";
            // The ReturnValue status decides whether the output id is trusted.
            arParms[3].Direction = ParameterDirection.ReturnValue;

            int retval = SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraphRecipients_Insert", arParms);
            if (Convert.ToInt32(arParms[3].Value) == 0)
                return Convert.ToInt32(arParms[2].Value);
            else
                return retval;
        }


        public bool Update(int id, int reportGraphID, string emailAddress)
        {


            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@ID", id),
                new SqlParameter("@ReportGraphID", reportGraphID),
                new SqlParameter("@EmailAddress", emailAddress)
                };

            // The procedure name's casing differs from the others; SQL Server matches it according
            // to the database collation.
            int qryRetval = SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraphREcipients_Update", arParms);
            // A result of -1 means no rows were counted, which is also what SET NOCOUNT ON
            // produces, so -1 reads as failure here.
            if (qryRetval != -1)
                return true;
            else
                return false;
        }

        public IDataReader GetAll()
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraphRecipients_Get");
        }


        /// <summary>
        /// The reader owns an open connection; dispose it after use.
        /// </summary>
        public IDataReader GetByID(int id)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraphRecipients_GetByID", new SqlParameter("@ID", id));
        }

        /// <summary>
        /// This method returns the IDataReader of all the 'Recipients' of a particular Report
        /// </summary>
        /// <param name="reportGraphID">ID of the report whose recipients are requested</param>
        /// <returns>IDataReader interface</returns>
        public IDataReader GetByGraphReportID(int reportGraphID)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@ID", reportGraphID)
                };
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraphRecipients_GetByReportGraphID", arParms);
        }



        public void Delete(int id)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@ID", id)
                };
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraphRecipients_Delete", arParms);
        }


        public void DeleteByReportGraphID(int reportGraphId)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@ID", reportGraphId)
                };
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraphRecipients_DeleteByReportGraphID", arParms);
        }



    }
}
