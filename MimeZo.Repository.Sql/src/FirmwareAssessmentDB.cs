using System.Data;
using System.Data.SqlClient;
using System.CodeDom;
using MimeZo.Repository.Interfaces;
using MimeZo.Models;
namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Reads firmware assessment figures through stored procedures. Every method hands back an open
    /// reader that owns its connection.
    /// </summary>
    public class FirmwareAssessmentDB : IFirmwareAssessmentDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public FirmwareAssessmentDB(string Dsn)
        {
            this._dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// The caller must dispose the returned reader. CommandBehavior.CloseConnection ties the
        /// connection's lifetime to it, and nothing else here closes that connection.
        /// </summary>
        public IDataReader GetFirmwareAssessmentStatus_Count()
        {
            SqlCommand cmdTodo = new SqlCommand();
            cmdTodo.Connection = new SqlConnection(this._dsn);
            cmdTodo.CommandText = "FirmwareAssessment_GetDevicesByAssessmentStatus_Count";
            cmdTodo.CommandType = CommandType.StoredProcedure;
            cmdTodo.Connection.Open();
            return cmdTodo.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public IDataReader GetFirmwareAssessmentChartByModel_Count()
        {
            SqlCommand cmdTodo = new SqlCommand();
            cmdTodo.Connection = new SqlConnection(this._dsn);
            cmdTodo.CommandText = "FirmwareAssessment_GetFirmwareAssessmentChartByModel_Count";
            cmdTodo.CommandType = CommandType.StoredProcedure;
            cmdTodo.Connection.Open();
            return cmdTodo.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// modelName is bound as VarChar without a length, so the provider sizes the parameter from
        /// the value. A null value is passed as-is, and that SqlClient then sends as a missing
        /// parameter rather than as a database null.
        /// </summary>
        public IDataReader GetFirmwareAssessmentDevicesByModel(string modelName)
        {
            SqlCommand cmdTodo = new SqlCommand();
            cmdTodo.Connection = new SqlConnection(this._dsn);
            cmdTodo.CommandText = "FirmwareAssessment_GetFirmwareAssessmentDevicesByModel";
            cmdTodo.CommandType = CommandType.StoredProcedure;
            cmdTodo.Parameters.Add("@ModelName", SqlDbType.VarChar).Value = modelName;            
            cmdTodo.Connection.Open();
            return cmdTodo.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public IDataReader GetFirmwareAssessmentStatus()
        {
            SqlCommand cmdTodo = new SqlCommand();
            cmdTodo.Connection = new SqlConnection(this._dsn);
            cmdTodo.CommandText = "FirmwareAssessment_GetAssessmentDetails";
            cmdTodo.CommandType = CommandType.StoredProcedure;
            cmdTodo.Connection.Open();
            return cmdTodo.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Feeds the dashboard card. It has the same ownership rule as the other readers: close or
        /// dispose the reader to release the connection.
        /// </summary>
        public System.Data.IDataReader GetFirmwareAssessmentDetailsForCard()
        {
            SqlCommand cmdTodo = new SqlCommand();
            cmdTodo.Connection = new SqlConnection(this._dsn);
            cmdTodo.CommandText = "Home_GetFirmwareAssessmentDetails";
            cmdTodo.CommandType = CommandType.StoredProcedure;
            cmdTodo.Connection.Open();
            return cmdTodo.ExecuteReader(CommandBehavior.CloseConnection);
        }

    }
}
