using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Reads SPAR assessment results. Each reader-returning method opens its own connection, and
    /// the caller must dispose the reader to release it.
    /// </summary>
    public class SparAssessmentDB : ISparAssessmentDB
    {
        private string _dsn;
        XSqlHelper XDbSqlHelper;

        public SparAssessmentDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public IDataReader GetDeviceSecurityAssessment()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "SparAssessment_GetDeviceSecurityAssessment";
            cmd.CommandType = CommandType.StoredProcedure;

            // Connection is opened here
            cmd.Connection.Open();

            // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetDeviceSecurityAssessmentDetailsByModel()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "SparAssessment_GetDeviceSecurityAssessmentDetailsByModel";
            cmd.CommandType = CommandType.StoredProcedure;

            // Connection is opened here
            cmd.Connection.Open();

            // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The model name goes as a VarChar parameter, never spliced into SQL text.
        /// </summary>
        public IDataReader GetDeviceAssementDetailsForModel(string ModelName)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "SparAssessment_GetDeviceSecurityAssessmentDevicesByModel";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ModelName", SqlDbType.VarChar).Value = ModelName;
            // Connection is opened here
            cmd.Connection.Open();

            // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetDeviceSecurityAssessmentStatusCountForModel(string ModelName)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "SparAssessment_GetSecurityAssessmentStatusDevicesCountByModel";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ModelName", SqlDbType.VarChar).Value = ModelName;
            // Connection is opened here
            cmd.Connection.Open();

            // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The flag comes back as a reader, not a bool, so the caller must read and interpret the
        /// first row itself.
        /// </summary>
        public IDataReader IsSPARAssessmentEnabled()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "SparAssessment_IsSPARAssessmentEnabled";
            cmd.CommandType = CommandType.StoredProcedure;

            // Connection is opened here
            cmd.Connection.Open();

            // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns the first column of the first row as a string. It is empty when no row comes
        /// back, and a NULL value also becomes empty.
        /// </summary>
        public string GetLatestBulletinByModel(string ModelName)
        {
            string value = string.Empty;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "SparAssessment_GetLatestBulletinByModel";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ModelName", SqlDbType.VarChar).Value = ModelName;
            // Connection is opened here
            cmd.Connection.Open();

            // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
            using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (reader.Read())
                {
                    value = Convert.ToString(reader[0]);
                }
            }

            return value;
        }

    }
}
