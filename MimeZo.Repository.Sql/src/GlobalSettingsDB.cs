using System.Text;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Named global settings read through the helper class.
    /// </summary>
    public class GlobalSettingsDB : IGlobalSettingsDB
    {
        private string _dsn;

        private XSqlHelper XDbSqlHelper;

        public GlobalSettingsDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// Gets the setting value based on a setting name
        /// </summary>
        /// <param name="name">Setting name</param>
        /// <returns>Setting value</returns>
        public object GetValueByName(string name)
        {
            StringBuilder qryNewSb = new StringBuilder("SELECT gs_value FROM" + " " + "[globalsettings] WHERE gs_name =");
            // The helper appends the name as a column value followed by a comma, which the next
            // step trims.
            XDbSqlHelper.ConvertStringIntoColumnValue(ref qryNewSb, name);

            //remove last comma from buffer
            qryNewSb = qryNewSb.Remove(qryNewSb.Length - 1, 1);

            // The result is the raw scalar object, so the caller must cast it.
            return XDbSqlHelper.ExecuteScaler(CommandType.Text, qryNewSb.ToString(), null);
        }
    }
}
