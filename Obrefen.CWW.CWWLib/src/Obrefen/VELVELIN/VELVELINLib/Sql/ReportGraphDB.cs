using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Collections;


namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for saved report and graph definitions. Every call opens its own connection
    /// through SqlHelper with the Dsn held by BaseDB.
    /// </summary>
    internal class ReportGraphDB : BaseDB, IReportGraphDB
    {
        [Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
        public ReportGraphDB():base()
        {
        }

        public ReportGraphDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Returns report meta data based on the graph ID primary key.
        /// </summary>
        /// <param name="graphId"></param>
        /// <returns></returns>
        public IDataReader GetMetadata(int graphId)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@GraphId", graphId)
            };

            // The returned reader holds an open connection, so the caller must dispose it to
            // release that connection.
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "graph_GetTranslationByID", arParms);
        }



        public bool PreDefinedReportExists(int reportType)
        {
            bool retval = false;

            // @retval starts with the value false only so the parameter has a type; its Output
            // direction is set below, before the call.
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@reportType", reportType),
                new SqlParameter("@retval", retval)
            };

            //Addr the RETURN_VALUE output parameter
            arParms[1].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_PredefindedNamedExists", arParms);

            // A direct cast to bool throws if the procedure leaves @retval as DBNull, unlike the
            // Convert.ToBoolean used in ReportNameExists.
            return (bool)arParms[1].Value;
        }


        /// <summary>
        /// The same procedure is called by ReportNameExists, with the two arguments passed in the
        /// opposite order, because parameters bind by name, not position.
        /// </summary>
        public bool NamedReportExists(int id, string name)
        {
            bool retval = false;

            SqlParameter[] arParms = new SqlParameter[]{
                //The first parameter to be passed to the stored procedure
                new SqlParameter("@reportId", id),
                //The second parameter to be passed to the stored procedure
                new SqlParameter("@reportName", name),
                //Addr the RETURN_VALUE output parameter
                new SqlParameter("@retval", retval)
            };

            //Addr the RETURN_VALUE output parameter
            arParms[2].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_ReportNameExists", arParms);

            // Throws InvalidCastException if the procedure leaves @retval unset (DBNull).
            return (bool)arParms[2].Value;
        }

        /// <summary>
        /// Checks by id alone, using a separate procedure from the name-and-id overload.
        /// </summary>
        public bool NamedReportExists(int id)
        {
            bool retval = false;

            SqlParameter[] arParms = new SqlParameter[]{
                //The first parameter to be passed to the stored procedure
                new SqlParameter("@reportId", id) ,
                //Addr the RETURN_VALUE output parameter
                new SqlParameter("@retval", retval)
            };

            //Addr the RETURN_VALUE output parameter
            arParms[1].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_ReportNameExistsByID", arParms);

            return (bool)arParms[1].Value;
        }


        public IDataReader GetAll()
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_GetAll");
        }

        public IDataReader Get(int reportGraphID)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@ID", reportGraphID)
            };

            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_Get", arParms);
        }

        public IDataReader GetPredefinedReportByType(int reportType)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@reportType", reportType)
            };

            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_GetPredefinedReportByType", arParms);
        }



        /// <summary>
        /// The reader must be disposed by the caller to close its connection.
        /// </summary>
        public IDataReader GetNamedReportByID(int reportId)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@Id", reportId)
            };

            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_GetNamedReportByID", arParms);

        }


        /// <summary>
        /// Convert.ToBoolean turns a DBNull result into false instead of throwing.
        /// </summary>
        public bool ReportNameExists(string reportName, int reportId)
        {
            bool retval = false;

            SqlParameter[] arParms = new SqlParameter[]{
                //The first parameter to be passed to the stored procedure
                new SqlParameter("@reportName", reportName),
                //The second parameter to be passed to the stored procedure
                new SqlParameter("@reportId", reportId),
                //Addr the RETURN_VALUE output parameter
                new SqlParameter("@retval", retval)
            };

            //Addr the RETURN_VALUE output parameter
            arParms[2].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_ReportNameExists", arParms);

            return Convert.ToBoolean(arParms[2].Value);
        }



        public IDataReader GetNamedReportByName(string reportName)
        {
            SqlParameter[] arParms = new SqlParameter[]{
                new SqlParameter("@name", reportName)
            };

            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_GetNamedReportByName", arParms);

        }

        public int Insert(int reportType,
                          string reportName,
                          int graphType,
                          string groups,
                          int axisType,
                          bool isStacked,
                          int height,
                          int width,
                          int paletteType,
                          int periodType,
                          int periodSize,
                          DateTime startDate,
                          DateTime endDate,
                          string comment,
                          int emailSubjectType,
                          string emailSubject,
                          int emailNoteType,
                          string emailNote,
                          string culture,
                          bool showValues)
        {

            int retval = 0;

            // @id is an output parameter; the 0 it starts with is overwritten by the procedure.
            SqlParameter pid = new SqlParameter("@id", retval);
            pid.Direction = ParameterDirection.Output;

            // Parameters bind by name, so the order they are added in need not match the procedure
            // signature.
            ArrayList arParms = new ArrayList();
            arParms.Add(new SqlParameter("@reportType", reportType));
            arParms.Add(new SqlParameter("@axisType", axisType));
            arParms.Add(new SqlParameter("@reportName", reportName));
            arParms.Add(new SqlParameter("@graphType", graphType));
            arParms.Add(new SqlParameter("@groups", groups));
            arParms.Add(new SqlParameter("@isStacked", isStacked));
            arParms.Add(new SqlParameter("@height", height));
            arParms.Add(new SqlParameter("@width", width));
            arParms.Add(new SqlParameter("@paletteType", paletteType));
            arParms.Add(new SqlParameter("@periodType", periodType));
            arParms.Add(new SqlParameter("@periodSize", periodSize));
            arParms.Add(new SqlParameter("@startDate", startDate));
            arParms.Add(new SqlParameter("@endDate", endDate));
            arParms.Add(new SqlParameter("@comment", comment));
            arParms.Add(new SqlParameter("@emailSubjectType", emailSubjectType));
            arParms.Add(new SqlParameter("@emailSubject", emailSubject));
            arParms.Add(new SqlParameter("@emailNoteType", emailNoteType));
            arParms.Add(new SqlParameter("@emailNote", emailNote));
            arParms.Add(new SqlParameter("@culture", culture));
            arParms.Add(new SqlParameter("@showValues", showValues));
            arParms.Add(pid);

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_Insert", (SqlParameter[])arParms.ToArray(typeof(SqlParameter)));

            // If the procedure leaves @id as DBNull, Convert.ToInt32 returns 0 rather than
            // throwing.
            return Convert.ToInt32(pid.Value);

        }

        /// <summary>
        /// Returns the rows-affected count from ExecuteNonQuery, not a success flag; with SET
        /// NOCOUNT ON in the procedure this is -1.
        /// </summary>
        public int Update(int id,
                          int reportType,
                          string reportName,
                          int graphType,
                          string groups,
                          int axisType,
                          bool isStacked,
                          int height,
                          int width,
                          int paletteType,
                          int periodType,
                          int periodSize,
                          DateTime startDate,
                          DateTime endDate,
                          string comment,
                          int emailSubjectType,
                          string emailSubject,
                          int emailNoteType,
                          string emailNote,
                          string culture,
                          bool showValues)
        {

            ArrayList arParms = new ArrayList();
            arParms.Add(new SqlParameter("@id", id));
            arParms.Add(new SqlParameter("@reportType", reportType));
            arParms.Add(new SqlParameter("@axisType", axisType));
            arParms.Add(new SqlParameter("@reportName", reportName));
            arParms.Add(new SqlParameter("@graphType", graphType));
            arParms.Add(new SqlParameter("@groups", groups));
            arParms.Add(new SqlParameter("@isStacked", isStacked));
            arParms.Add(new SqlParameter("@height", height));
            arParms.Add(new SqlParameter("@width", width));
            arParms.Add(new SqlParameter("@paletteType", paletteType));
            arParms.Add(new SqlParameter("@periodType", periodType));
            arParms.Add(new SqlParameter("@periodSize", periodSize));
            arParms.Add(new SqlParameter("@startDate", startDate));
            arParms.Add(new SqlParameter("@endDate", endDate));
            arParms.Add(new SqlParameter("@comment", comment));
            arParms.Add(new SqlParameter("@emailSubjectType", emailSubjectType));
            arParms.Add(new SqlParameter("@emailSubject", emailSubject));
            arParms.Add(new SqlParameter("@emailNoteType", emailNoteType));
            arParms.Add(new SqlParameter("@emailNote", emailNote));
            arParms.Add(new SqlParameter("@culture", culture));
            arParms.Add(new SqlParameter("@showValues", showValues));

            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_Update", (SqlParameter[])arParms.ToArray(typeof(SqlParameter)));
        }

        /// <summary>
        /// Returns true only when the procedure's RETURN value is 0; any other return code maps to
        /// false.
        /// </summary>
        public bool Delete(int reportGraphId)
        {
            SqlParameter[] arParms = new SqlParameter[]{

				new SqlParameter("@rg_id", reportGraphId),
				//Addr the RETURN_VALUE output parameter
				new SqlParameter()
				};

            //Addr the RETURN_VALUE output parameter
            arParms[1].ParameterName = "@RETURN_VALUE";
            // A ReturnValue parameter takes the integer from the procedure's RETURN statement, not
            // a result set.
            arParms[1].Direction = ParameterDirection.ReturnValue;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "reportGraph_Delete", arParms);

            if (Convert.ToInt32(arParms[1].Value) == 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Returns the earliest date that a printer We know about was polled.
        /// if no printers are known about, returns 1/1/2000
        /// </summary>
        /// <returns></returns>
        public DateTime GetEarliestPollDate()
        {
            // This value is overwritten by the parse below; it is the fallback only if parsing
            // fails.
            DateTime retval = DateTime.Now;
            // "1/1/2000" is parsed with the current culture; month-first and day-first readings
            // give the same date here.
            DateTime.TryParse("1/1/2000", out retval);
            SqlParameter[] arParms = new SqlParameter[]{
                                                           new SqlParameter("@EarliestDate", SqlDbType.DateTime)
                                                       };
            arParms[0].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "printerMeterHistory_GetEarliestDate", arParms);

            // DBNull means there is no poll history, so the 1/1/2000 default is kept.
            if (arParms[0].Value != DBNull.Value)
            {
                retval = Convert.ToDateTime(arParms[0].Value);
            }

            return retval;
        }


        /// <summary>
        /// Returns an IDataReader of all the ReportGraphs that match the specified reportType
        /// </summary>
        /// <param name="reportType">Type of report requested</param>
        /// <returns>An IDataReader that has all the matching reports in it</returns>
        public IDataReader GetReportsOfType(int reportType)
        {
            // The int argument is concatenated into the SQL text; because it is an int, the value
            // can only be a number.
            return SqlHelper.ExecuteReader(Dsn, CommandType.Text, "SELECT * FROM [reportGraph] WHERE rg_reportType =" + reportType.ToString() + " ORDER BY rg_reportName");
        }
    }
}
