using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace CaldaNex.Utilities
{
	/// <summary>
	/// Back end that runs settings statements through SqlUtils and formats values with
	/// SqlUtils.ConvertStringIntoColumnValue. The SQL text comes from the base class unchanged.
	/// </summary>
	public class AppGlobalSettingsUtilsSql: CommonAppGlobalSettingsUtils
	{

        protected override IDataReader GetDataReader(string connectionStr, CommandType cmdType, string command)
        {
            return SqlUtils.GetSQLDataReader( connectionStr, cmdType, command);
        }

        protected override object ExecuteScalar(string connectionStr, CommandType cmdType, string command)
        {
            return SqlUtils.ExecuteScaler(connectionStr, cmdType, command);
        }

        protected override int ExecuteNonQuery(string connectionStr, CommandType cmdType, string command)
        {
            return SqlUtils.ExecuteSQLNonQuery(connectionStr, cmdType, command);
        }

        protected override void AddDBValue(ref System.Text.StringBuilder str, object value)
        {
            SqlUtils.ConvertStringIntoColumnValue(ref str, value);
        }
    }
}
