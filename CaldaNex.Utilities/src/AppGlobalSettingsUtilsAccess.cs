using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace CaldaNex.Utilities
{
	/// <summary>
	/// Back end that runs settings statements through OleDbHelper and formats values with
	/// DBUtils.AddOleDbValue. The SQL text comes from the base class unchanged.
	/// </summary>
	public class AppGlobalSettingsUtilsAccess : CommonAppGlobalSettingsUtils
	{

        protected override IDataReader GetDataReader(string connectionStr, CommandType cmdType, string command)
        {
            return OleDbHelper.ExecuteReader( connectionStr, cmdType, command);
        }

        protected override object ExecuteScalar(string connectionStr, CommandType cmdType, string command)
        {
            return OleDbHelper.ExecuteScalar(connectionStr, cmdType, command);
        }

        protected override int ExecuteNonQuery(string connectionStr, CommandType cmdType, string command)
        {
            return OleDbHelper.ExecuteNonQuery(connectionStr, cmdType, command);
        }

        protected override void AddDBValue(ref System.Text.StringBuilder str, object value)
        {
            DBUtils.AddOleDbValue(ref str, value);
        }
	}
}
