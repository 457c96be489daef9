// CWWLib's data access of the self-service request settings (not among the files), written from XSSConfig:
// one value per XSSConfigType key in the XSSConfig table.
using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.EIP
{
    public class XSSConfigDB
    {
        private readonly string _Dsn;

        public XSSConfigDB(string dsn)
        {
            _Dsn = dsn;
        }

        /// <summary>The stored value of a setting, or null when it has no row.</summary>
        public string GetByID(int id)
        {
            using (SqlConnection connection = new SqlConnection(_Dsn))
            using (SqlCommand command = new SqlCommand("select xss_value from XSSConfig where xss_id = @id", connection))
            {
                command.Parameters.Add("@id", SqlDbType.Int).Value = id;
                connection.Open();
                object value = command.ExecuteScalar();
                return (value == null || value == DBNull.Value) ? null : Convert.ToString(value);
            }
        }

        /// <summary>Writes a setting's value, adding its row when there is none yet.</summary>
        public void Update(int id, string value)
        {
            using (SqlConnection connection = new SqlConnection(_Dsn))
            using (SqlCommand command = new SqlCommand(
                "update XSSConfig set xss_value = @value where xss_id = @id; " +
                "if @@ROWCOUNT = 0 insert into XSSConfig (xss_id, xss_value) values (@id, @value)", connection))
            {
                command.Parameters.Add("@id", SqlDbType.Int).Value = id;
                command.Parameters.Add("@value", SqlDbType.NVarChar).Value = (object)value ?? DBNull.Value;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
