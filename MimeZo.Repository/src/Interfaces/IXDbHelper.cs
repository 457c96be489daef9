using MimeZo.ServiceWrapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Runs text or stored-procedure commands with name/value parameters; the provider assembly's
    /// XSqlHelper implements it over SQL Server.
    /// </summary>
    public interface IXDbHelper
    {
        int ExecuteNonQuery(CommandType commType, string sqlString, KeyValuePair<string, object>[] parameters = null, bool bTransaction = false);
        object ExecuteScaler(CommandType commType, string sqlString, KeyValuePair<string, object>[] parameters = null);
        IDataReader ExecuteReader(CommandType commType, string sqlString, KeyValuePair<string, object>[] parameters = null, int timeoutInSeconds = 50);
        void ConvertStringIntoColumnValue(ref StringBuilder strCommand, object value);
    }
}
