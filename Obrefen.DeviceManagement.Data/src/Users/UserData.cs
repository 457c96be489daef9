using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace Obrefen.DeviceManagement.Data.Users
{
    /// <summary>
    /// All members except AllUsers are static. Each lookup opens and closes its own connection per
    /// call, so callers do not need Instance to use them.
    /// </summary>
    public class UserData
    {
        /// <summary>
        /// Returns true only when a row with this UID exists. A SqlException is written to the
        /// event log and reported as false. Any other exception reaches the caller.
        /// </summary>
        public static bool UIDExists(Guid uid)
        {
            bool isuid = false;

            System.Data.Common.DbProviderFactory dbfactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            var connectionstring = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;

            try
            {
                using (var myConnection = dbfactory.CreateConnection())
                {
                    myConnection.ConnectionString = connectionstring;
                    using (var myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = "select UID from [User] where UID = @UID";
                        myCommand.CommandType = CommandType.Text;

                        var param = myCommand.CreateParameter();
                        param.ParameterName = "@UID";
                        param.Value = uid;
                        myCommand.Parameters.Add(param);

                        myCommand.Connection.Open();
                        var result = myCommand.ExecuteScalar();

                        // ExecuteScalar gives null when no row matches and DBNull when the first
                        // column is NULL. DBNull.ToString() is empty, so the length test treats
                        // both as not found.
                        if (result != null)
                        {
                            if (result.ToString().Length > 0)
                            {
                                isuid = true;
                            }
                        }
                        else
                        { isuid = false; }
                        myCommand.Connection.Close();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    Trace.TraceError(ex.Message);
                }
            }

            return isuid;
        }

        /// <summary>
        /// Same rules as UIDExists. The result is true when at least one row has this value. The
        /// database does the comparison, so case handling follows the column collation.
        /// </summary>
        public static bool AccountingUserNameExists(string accountingusername)
        {
            bool res = false;

            System.Data.Common.DbProviderFactory dbfactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            var connectionstring = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;

            try
            {
                using (var myConnection = dbfactory.CreateConnection())
                {
                    myConnection.ConnectionString = connectionstring;
                    using (var myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = "select [AccountingUserName] from [User] where AccountingUserName = @AccountingUserName";
                        myCommand.CommandType = CommandType.Text;

                        var param = myCommand.CreateParameter();
                        param.ParameterName = "@AccountingUserName";
                        param.Value = accountingusername;
                        myCommand.Parameters.Add(param);

                        myCommand.Connection.Open();
                        var result = myCommand.ExecuteScalar();

                        if (result != null)
                        {
                            if (result.ToString().Length > 0)
                            {
                                res = true;
                            }
                        }
                        else
                        { res = false; }
                        myCommand.Connection.Close();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    Trace.TraceError(ex.Message);
                }
            }

            return res;
        }

        /// <summary>
        /// Same rules as AccountingUserNameExists, applied to NetworkUserName.
        /// </summary>
        public static bool NetworkUserNameExists(string networkusername)
        {
            bool res = false;

            System.Data.Common.DbProviderFactory dbfactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            var connectionstring = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;

            try
            {
                using (var myConnection = dbfactory.CreateConnection())
                {
                    myConnection.ConnectionString = connectionstring;
                    using (var myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = "select [NetworkUserName] from [User] where NetworkUserName = @NetworkUserName";
                        myCommand.CommandType = CommandType.Text;

                        var param = myCommand.CreateParameter();
                        param.ParameterName = "@NetworkUserName";
                        param.Value = networkusername;
                        myCommand.Parameters.Add(param);

                        myCommand.Connection.Open();
                        var result = myCommand.ExecuteScalar();

                        if (result != null)
                        {
                            if (result.ToString().Length > 0)
                            {
                                res = true;
                            }
                        }
                        else
                        { res = false; }
                        myCommand.Connection.Close();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    Trace.TraceError(ex.Message);
                }
            }

            return res;
        }

        /// <summary>
        /// Same rules as AccountingUserNameExists, applied to Email.
        /// </summary>
        public static bool EmailExists(string email)
        {
            bool res = false;

            System.Data.Common.DbProviderFactory dbfactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            var connectionstring = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;

            try
            {
                using (var myConnection = dbfactory.CreateConnection())
                {
                    myConnection.ConnectionString = connectionstring;
                    using (var myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = "select [Email] from [User] where Email = @Email";
                        myCommand.CommandType = CommandType.Text;

                        var param = myCommand.CreateParameter();
                        param.ParameterName = "@Email";
                        param.Value = email;
                        myCommand.Parameters.Add(param);

                        myCommand.Connection.Open();
                        var result = myCommand.ExecuteScalar();

                        if (result != null)
                        {
                            if (result.ToString().Length > 0)
                            {
                                res = true;
                            }
                        }
                        else
                        { res = false; }
                        myCommand.Connection.Close();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    Trace.TraceError(ex.Message);
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the UserID of a row that matches any one of the three values. It returns
        /// Guid.Empty when nothing matches or a SqlException is logged. The values can match
        /// different rows, and ExecuteScalar takes the first row returned. The query sets no order,
        /// so which user comes back is not fixed.
        /// </summary>
        public static Guid GetUserIDIfExists(Guid uid, string email, string networkusername)
        {
            Guid userid = Guid.Empty;

            System.Data.Common.DbProviderFactory dbfactory = Obrefen.DeviceManagement.Data.DBManager.Instance.ProviderFactory;
            var connectionstring = Obrefen.DeviceManagement.Data.DBManager.Instance.ConnectionString;

            try
            {
                using (var myConnection = dbfactory.CreateConnection())
                {
                    myConnection.ConnectionString = connectionstring;
                    using (var myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = @"select [UserID] from [User] 
                                        where Email = @Email OR 
                                        NetworkUserName = @NetworkUserName OR 
                                        UID = @UID";
                        myCommand.CommandType = CommandType.Text;

                        var param1 = myCommand.CreateParameter();
                        param1.ParameterName = "@UID";
                        param1.Value = uid;
                        myCommand.Parameters.Add(param1);

                        var param2 = myCommand.CreateParameter();
                        param2.ParameterName = "@Email";
                        param2.Value = email;
                        myCommand.Parameters.Add(param2);

                        var param3 = myCommand.CreateParameter();
                        param3.ParameterName = "@NetworkUserName";
                        param3.Value = networkusername;
                        myCommand.Parameters.Add(param3);

                        myCommand.Connection.Open();
                        var result = myCommand.ExecuteScalar();

                        if (result != null)
                        {
                            if (result.ToString().Length > 0)
                            {
                                // UserID is read through its string form. A value that is not a
                                // GUID string throws FormatException, and the catch above does not
                                // handle it.
                                userid = new Guid(result.ToString());
                            }
                        }
                        myCommand.Connection.Close();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    Trace.TraceError(ex.Message);
                }
            }

            return userid;
        }

        private List<User> _AllUsers = new List<User>();

        /// <summary>
        /// The list is loaded through User.ListAll on first read, and again on every read while it
        /// is empty, so an empty table is queried each time. Setting an empty list forces a reload.
        /// Setting null makes the getter throw.
        /// </summary>
        public List<User> AllUsers
        {
            set { _AllUsers = value; }
            get
            {
                if (_AllUsers.Count == 0)
                {
                    _AllUsers = User.ListAll();
                }
                return _AllUsers;
            }
        }

        /// <summary>
        /// Private, so the only instance is the one held by Nested.
        /// </summary>
        private UserData() 
        { 
        }

        public static UserData Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        /// <summary>
        /// The CLR runs a type's static initializer once, even under concurrent access, so Instance
        /// always returns the same object.
        /// </summary>
        private class Nested
        {
            internal static readonly UserData instance = new UserData(); 
        }
    }
}
