/*
 * SQL Server form of CommonCommandInterPreter: each abstract hook the base class calls to read,
 * run a scalar, run a non-query or render a value is sent to the matching SqlUtils helper, with
 * the connection string, command type and text passed on unchanged.
 */
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace CaldaNex.Utilities
{
    public class CommandInterPreterSql : CommonCommandInterPreter
    {
        protected override IDataReader GetDataReader(string connectionStr, CommandType cmdType, string command)
        {
            return SqlUtils.GetSQLDataReader(connectionStr, cmdType, command);
            
        }

        protected override object ExecuteScalar(string connectionStr, CommandType cmdType, string command)
        {
            return SqlUtils.ExecuteScaler(connectionStr, cmdType, command);
        }

        protected override int ExecuteNonQuery(string connectionStr, CommandType cmdType, string command)
        {
            return SqlUtils.ExecuteSQLNonQuery(connectionStr, cmdType, command);
        }

        /// <summary>
        /// The base class builds command text into one StringBuilder and calls this for each value,
        /// so SqlUtils must append to that same builder rather than return a new one.
        /// </summary>
        protected override  void AddDBValue(ref StringBuilder str, object value)
        {
            SqlUtils.ConvertStringIntoColumnValue(ref str, value);
        }
    }
}
