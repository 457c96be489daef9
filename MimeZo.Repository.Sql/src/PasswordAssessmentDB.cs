using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Reads the password assessment counts (AssessmentStatus, DeviceCount, Color per row) for
    /// MimeZo.Repository.PasswordAssessmentDB, in the way FirmwareAssessmentDB reads its own.
    /// </summary>
    public class PasswordAssessmentDB : IPasswordAssessmentDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public PasswordAssessmentDB(string Dsn)
        {
            this._dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public IDataReader GetPasswordAssessment_Count()
        {
            SqlCommand cmdTodo = new SqlCommand();
            cmdTodo.Connection = new SqlConnection(this._dsn);
            // procedure not among the files: name after the siblings' pattern
            cmdTodo.CommandText = "PasswordAssessment_GetDevicesByAssessmentStatus_Count";
            cmdTodo.CommandType = CommandType.StoredProcedure;
            cmdTodo.Connection.Open();
            return cmdTodo.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
