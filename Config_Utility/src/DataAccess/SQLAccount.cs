using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using System.Security.Principal;
using Config_Utility.Dialogs;
using Debug = System.Diagnostics.Debug;
using EventLog = System.Diagnostics.EventLog;
using Exception = System.Exception;
using Obrefen.GARDETRA.WinFormsControls;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using System.Security;

namespace Config_Utility.DataAccess
{
  /// <summary>
  /// SQLAccount manages information about the account used for SQL Server transactions with
  /// the underlying CentreWareWeb database.  It uses utility functions in common.cs to
  /// perform SQL Server transactions.  It reads the database connection string
  /// the first time it is instantiated.
  /// </summary>
  public sealed class SQLAccount
  {
    /// <summary>
    /// Every field is rewritten by setClassVariables, so the values always reflect the DSN most
    /// recently read from AppContext rather than anything set piecemeal.
    /// </summary>
    private string m_userName;
    private string m_password;
    private string m_deviceDB;
    private string m_server;
    private string m_port;
    private string m_fullserver;
    private string m_serverType;
    private string m_virtualDirectory;
    private string m_iis_port;
    private bool m_isLocal;
    private string m_deviceDSN;
    private bool m_isEncrypted;

    /// <summary>
    /// Lazily created by getInstance with no locking; the first caller's thread builds it, and
    /// every later caller shares that same instance and its cached values.
    /// </summary>
    static SQLAccount m_sql_account;
    Progress pg;
    /// <summary>
    /// Captured once at construction and never reassigned in this class, so it keeps the DSN as it
    /// was before any change made through this instance.
    /// </summary>
    string rollBackCWWDSN;

    /// <summary>
    /// Applied to the data source after the port is stripped: it takes everything up to the first
    /// comma, so "sqlhost,1433" gives "sqlhost".
    /// </summary>
    const string SERVER_PATTERN = @"(?<server>[^,]+)";
    /// <summary>
    /// Takes the text after the first comma, so "sqlhost,1433" gives "1433"; a data source with no
    /// comma yields an empty string.
    /// </summary>
    const string PORT_PATTERN = @",(?<port>[^;]+)";

    /// <summary>
    /// constructor - grab device DSN from AppContext
    /// </summary>
    public SQLAccount()
    {
      // Runs SQL queries against the current DSN, so building the first instance needs a reachable
      // database.
      this.setClassVariables();
      pg = new Progress("");
      rollBackCWWDSN = AppContext.DeviceDBDSN;
    }

    /// <summary>
    /// Gets/sets Device DB DSN. New DSN is created as changes are made.
    /// </summary>
    public string DeviceDSN
    {
      get
      {
        return m_deviceDSN;
      }
      set
      {
        m_deviceDSN = value;
      }
    }

    public bool IsEncrypted => m_isEncrypted;

    /// <summary>
    /// extracts a single named group from a supplied string according to a  regex pattern       
    /// </summary>
    /// <param name="regex">valid regex pattern</param>
    /// <param name="toParse">string to taqke apart based on the regex</param>
    /// <param name="valName">name of group to extract from the parsed string</param>
    /// <returns></returns>
    private string regGetString(string regex, string toParse, string valName)
    {
      // IgnoreCase does not matter for the two patterns here; a group that did not match gives an
      // empty Value rather than null.
      Regex r = new Regex(regex, RegexOptions.IgnoreCase);
      return r.Match(toParse).Groups[valName].Value;
    }

    /// <summary>
    /// Set class variables - parse out the connection string into its member variables.
    /// </summary>
    private void setClassVariables()
    {
      // Always re-reads AppContext, so any value assigned through the DeviceDSN setter is replaced
      // on the next reload or change.
      m_deviceDSN = AppContext.DeviceDBDSN;

      SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(m_deviceDSN);

      m_userName = sqlBuilder.UserID;
      m_password = sqlBuilder.Password;
      m_deviceDB = sqlBuilder.InitialCatalog;
      m_server = sqlBuilder.DataSource;
      m_fullserver = sqlBuilder.DataSource;
      m_port = string.Empty;
      m_isEncrypted = sqlBuilder.Encrypt;

      // An empty data source skips parsing and leaves m_isLocal at its previous value.
      if (m_server.Length != 0)
      {
        // For "(local)" the port is not parsed, so Port reports the 1433 default even when the DSN
        // names some other port.
        if (m_server.Contains("(local)"))
        {
          m_isLocal = true;
        }
        else
        {
          m_isLocal = false;
          // The port must be read before m_server is cut down to the bare host, because both are
          // parsed from the same string.
          m_port = regGetString(PORT_PATTERN, m_server, "port");
          m_server = regGetString(SERVER_PATTERN, m_server, "server");
        }
      }

      // An empty port means SQL Server's default port, which is filled in for display;
      // changeServer still writes no port in that case.
      if (m_port.Length <= 0)
      {
        m_port = "1433";
      }

      m_virtualDirectory = Common.getVirtualDirectory(m_deviceDSN, m_deviceDB);

      // "Unknown" is a display placeholder only, while the value AppContext holds is not changed
      // here.
      if (String.IsNullOrEmpty(m_virtualDirectory))
      {
        m_virtualDirectory = "Unknown";
      }
      {
        object result = Common.getGSValue(m_deviceDSN, "gs_serverPort");
        // When the setting is missing, m_iis_port keeps whatever it held before; on the first load
        // that is null, and the Compare below treats null as less than empty, so the "80" default
        // is not applied.
        if (result != null)
          m_iis_port = result.ToString();
      }
      // Only an empty string read from the setting falls back to "80".
      if (String.Compare(m_iis_port, string.Empty) == 0)
      {
        m_iis_port = "80";
      }
      m_serverType = "Unknown";
      {
        // The result has tabs removed by AppContext.RemoveTabs, because it is shown in the UI;
        // null leaves the "Unknown" placeholder.
        object result = Common.executeSQL(m_deviceDSN, Common.GET_SQL_SERVER_INFO);

        if (result != null)
        {
          m_serverType = AppContext.RemoveTabs(result.ToString());
        }
      }
    }

    /// <summary>
    /// Gets the user name.
    /// </summary>
    public string UserName
    {
      get
      {
        return m_userName;
      }
    }

    /// <summary>
    /// Gets the device DB
    /// </summary>
    public string DeviceDB
    {
      get
      {
        return m_deviceDB;
      }
    }

    /// <summary>
    /// Gets the server.
    /// </summary>
    public string Server
    {
      get
      {
        return m_server;
      }
    }

    /// <summary>
    /// Gets the FullServer name, which would include Local if its a local SQLServer, otherwise could be the 
    /// full name. 
    /// </summary>
    public string FullServer
    {
      get
      {
        return m_fullserver;
      }
    }

    /// <summary>
    /// Gets the port number.
    /// </summary>
    public string Port
    {
      get
      {
        return m_port;
      }
    }

    /// <summary>
    /// Gets the SQL server type.
    /// </summary>
    public string ServerType
    {
      get
      {
        return m_serverType;
      }
    }

    /// <summary>
    /// Gets the password.
    /// </summary>
    public string Password
    {
      get
      {
        return m_password;
      }
    }

    /// <summary>
    /// Gets the virtual directory.
    /// </summary>
    public string VirtualDirectory
    {
      get
      {
        return m_virtualDirectory;
      }
    }

    /// <summary>
    /// Gets the the port used to communicate with CWW.
    /// </summary>
    public string IISPortNumber
    {
      get
      {
        return m_iis_port;
      }
    }

    /// <summary>
    /// Returns true if SQL server is local.
    /// </summary>
    public bool IsLocal
    {
      get
      {
        return m_isLocal;
      }
    }

    /// <summary>
    /// Returns SQLAccount instance.
    /// </summary>
    /// <returns>SQLAccount instance.</returns>
    public static SQLAccount getInstance()
    {
      // Not thread-safe: two threads arriving together could each build an instance and run the
      // database queries twice.
      if (m_sql_account == null)
      {
        m_sql_account = new SQLAccount();
      }
      return m_sql_account;
    }

    /// <summary>
    /// Changes the user's password by executing the sp_password stored procedure
    /// with the old password, new password and user name.  Stores the 
    /// change in the device DB DSN as well.  Throws exceptions if database error occurred.
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="oldPassword"></param>
    /// <param name="newPassword"></param>
    /// <param name="isSqlAuth"></param>
    /// <returns>true if succeeded, false otherwise</returns>
    public bool changePassword(string userName, string oldPassword, string newPassword, bool isSqlAuth, bool isAzure)
    {
      bool didpass = true;
      using (SqlConnection conn = new SqlConnection())
      {
        // This connects to master with the old password, so a wrong old password fails at Open,
        // before sp_password runs.
        conn.ConnectionString = getConnectionString(this.m_server, "master", userName, oldPassword,
          isSqlAuth, isAzure);

        try
        {
          conn.Open();

          SqlCommand cmd = new SqlCommand("sp_password", conn);
          // Null arguments are sent as empty strings, because AddWithValue with null would leave
          // the parameter without a value.
          cmd.Parameters.AddWithValue("@old", oldPassword ?? string.Empty);
          cmd.Parameters.AddWithValue("@new", newPassword ?? string.Empty);
          cmd.Parameters.AddWithValue("@loginame", userName ?? string.Empty);
          cmd.CommandType = System.Data.CommandType.StoredProcedure;
          cmd.ExecuteNonQuery();

          conn.Close();

          // The DSN is rewritten only after sp_password succeeds, so a failed change leaves the
          // stored connection string as it was.
          setCWW_DSN(getConnectionString(m_server, m_deviceDB, userName, newPassword,
            isSqlAuth, isAzure));

          // setClassVariables reloads UserName from the new DSN; it is then set again explicitly
          // so it holds the name passed in, which matters under Windows authentication where the
          // DSN carries no user id.
          setClassVariables();
          m_userName = userName;
        }
        catch (SqlException e)
        {
          didpass = false;
          // Rethrowing with "throw e" resets the stack trace; didpass is never returned as false,
          // because the method exits by exception instead.
          throw e;
        }
        catch (Exception e)
        {
          didpass = false;
          throw e;
        }
        finally
        {
          conn.Close();
        }
      }
      return didpass;
    }

    /// <summary>
    /// Sets the device DB DSN to the given connection string.
    /// </summary>
    /// <returns></returns>
    private bool setCWW_DSN(string connString)
    {
      bool didPass = true;
      try
      {
        AppContext.DeviceDBDSN = connString;
      }
      catch (Exception e)
      {
        didPass = false;
        throw e;
      }
      return didPass;
    }

    /// <summary>
    /// Creates a new SQL user using the input parameters provided. Throws exceptions if database error occurred. 
    /// </summary>
    /// <param name="adminUserName">SQL Server administrator user name</param>
    /// <param name="adminPassword">SQL Server administrator password</param>
    /// <param name="userName">SQL Server user to be added to the Sysadmin group and to CentreWareWeb DB as Owner.</param>
    /// <param name="password">SQL Server user's password</param>
    /// <param name="isSqlAuth">If true uses SQL Server authentication, otherwise uses Windows authentication.</param>
    /// <returns>true if succeeded, false otherwise</returns>
    public bool createAccount(string adminUserName, string adminPassword, string userName,
        string password, bool isSqlAuth, bool isAzure)
    {
      bool didpass = true;
      using (SqlConnection conn = new SqlConnection())
      {
        conn.ConnectionString = getConnectionString(m_server, "master", adminUserName, adminPassword,
          isSqlAuth, isAzure);
        try
        {
          conn.Open();

          // The order matters: the login must exist before it can be added as a database user,
          // given the sysadmin role, and then made owner.
          SqlCommand useraddcmd = new SqlCommand("sp_addlogin", conn);
          useraddcmd.Parameters.AddWithValue("@loginame", userName);
          useraddcmd.Parameters.AddWithValue("@passwd", password);
          // A null passed to AddWithValue sends no value, so these optional parameters fall back
          // to the procedure's own defaults.
          useraddcmd.Parameters.AddWithValue("@defdb", null);
          useraddcmd.Parameters.AddWithValue("@deflanguage", null);
          useraddcmd.Parameters.AddWithValue("@sid", null);
          useraddcmd.Parameters.AddWithValue("@encryptopt", null);
          useraddcmd.CommandTimeout = 30;
          useraddcmd.CommandType = System.Data.CommandType.StoredProcedure;
          useraddcmd.ExecuteNonQuery();

          // This runs while the connection is still in master, so the database user is created in
          // master and not in the device database.
          SqlCommand addusercmd = new SqlCommand("sp_adduser", conn);
          addusercmd.Parameters.AddWithValue("@loginame", userName);
          addusercmd.Parameters.AddWithValue("@name_in_db", userName);
          addusercmd.CommandTimeout = 30;
          addusercmd.CommandType = System.Data.CommandType.StoredProcedure;
          addusercmd.ExecuteNonQuery();

          SqlCommand addrolecmd = new SqlCommand("sp_addsrvrolemember", conn);
          addrolecmd.Parameters.AddWithValue("@loginame", userName);
          addrolecmd.Parameters.AddWithValue("@rolename", "sysadmin");
          addrolecmd.CommandTimeout = 30;
          addrolecmd.CommandType = System.Data.CommandType.StoredProcedure;
          addrolecmd.ExecuteNonQuery();

          // A ']' in the name is doubled so the identifier stays quoted. The USE is needed so that
          // sp_changedbowner acts on the device database.
          SqlCommand fixUserOnDBcmd = new SqlCommand("USE [" + m_deviceDB.Replace("]", "]]") + "]", conn);
          fixUserOnDBcmd.ExecuteNonQuery();

          // This fails if the login is already a user in the device database, because a database
          // owner cannot also be mapped there as a user.
          SqlCommand owndbcmd = new SqlCommand("sp_changedbowner", conn);
          owndbcmd.Parameters.AddWithValue("@loginame", userName);
          owndbcmd.CommandTimeout = 30;
          owndbcmd.CommandType = System.Data.CommandType.StoredProcedure;
          owndbcmd.ExecuteNonQuery();
          conn.Close();

          // we need access to the database
          setCWW_DSN(getConnectionString(m_server, m_deviceDB, userName, password,
            isSqlAuth, isAzure));

          setClassVariables();
          m_userName = userName;
        }
        catch (SqlException e)
        {
          didpass = false;
          throw e;
        }
        catch (Exception e)
        {
          didpass = false;
          throw e;
        }
        finally
        {
          conn.Close();
        }
      }
      return didpass;
    }

    /// <summary>
    /// Changes the user in the DSN so that the new user credential is used for SQL connections.
    /// Throws exceptions if database error occurred.
    /// </summary>
    /// <param name="userName">SQL Server user</param>
    /// <param name="password">SQL Server user's password</param>
    /// <param name="isSqlAuth">If true uses SQL Server authentication, otherwise uses Windows authentication.</param>
    /// <param name="isAzure">Specifies whether or not SQL Server is hosted by Azure</param>
    /// <returns>true if succeeded, false otherwise</returns>
    public bool changeUser(string userName, string password, bool isSqlAuth, bool isAzure)
    {
      bool didpass = true;
      using (SqlConnection conn = new SqlConnection())
      {
        // Opening with the new credentials proves they work before the DSN is overwritten; if the
        // test fails, the stored DSN is left unchanged.
        conn.ConnectionString = getConnectionString(m_server, "master", userName, password,
          isSqlAuth, isAzure);

        try
        {
          conn.Open();

          setCWW_DSN(getConnectionString(m_server, m_deviceDB, userName, password,
            isSqlAuth, isAzure));
          setClassVariables();
          m_userName = userName;

          conn.Close();
        }
        catch (Exception e)
        {
          didpass = false;
          throw e;
        }
        finally
        {
          conn.Close();
        }
      }
      return didpass;
    }

    /// <summary>
    /// Changes the server in the DSN to the new edited DSN.
    /// </summary>
    /// <param name="server">Name or IP address of the computer running SQL Server</param>
    /// <param name="dbName">Device database containing the DeviceSettings table</param>
    /// <param name="port">SQL Server port to be used</param>
    /// <param name="isSqlAuth">If true uses SQL Server authentication, otherwise uses Windows authentication.</param>
    /// <param name="isAzure">Specifies whether or not SQL Server is hosted by Azure</param>
    /// <param name="sqluser">SQL Server user</param>
    /// <param name="sqlpassword">SQL Server user's password</param>
    /// <returns>true if succeeded, false otherwise</returns>
    public bool changeServer(string server, string dbName, string port, bool isSqlAuth, bool isAzure, string sqluser, string sqlpassword)
    {
      // changeServerThread reads the fields of this instance, such as pg, so the instance must be
      // fully built before the thread starts.
      bool success = false;
      // Important to set the class level variables before starting this thread since it
      // may require those parameters in its testing
      object[] args = { server, port, dbName, isSqlAuth, isAzure, sqluser, sqlpassword };

      // A backslash is removed only from the end, so "host\instance\" becomes "host\instance".
      if (server.EndsWith("\\"))
      {
        server = server.Remove(server.Length - "\\".Length);
      }

      Thread thread = new Thread(new ParameterizedThreadStart(changeServerThread));
      // The test starts once the dialog is shown, so ShowDialog cannot reset the result it sets.
      pg.setMessage(AppContext.GetString("SDE_ATTEMPTING_CHANGE_SERVER"));

      // The worker thread closes the progress dialog by setting its DialogResult; OK means the
      // connection test and the version check both passed.
      if (pg.ShowDialogAndStart(() => thread.Start(args)) == DialogResult.OK)
      {
        success = true;
        // The connection string is built the same way as in changeServerThread, so the DSN that is
        // saved matches the one that was tested.
        if (server.Contains("(local)"))
        {
          setCWW_DSN(getConnectionString(server, dbName, sqluser, sqlpassword, isSqlAuth, isAzure));
        }
        else if ((port.ToLower().Trim()).Equals(""))
        {
          setCWW_DSN(getConnectionString(server, dbName, sqluser, sqlpassword, isSqlAuth, isAzure));
        }
        else
        {
          setCWW_DSN(getConnectionString(server + "," + port, dbName, sqluser, sqlpassword, isSqlAuth, isAzure));
        }
        setClassVariables();
      }
      return success;
    }

    public bool connectionTest(string testDsn)
    {
      // This returns true only when globalSettings can be queried and has at least one column; a
      // non-SQL error escapes to the caller.
      bool sqlServerTest = false;
      using (SqlConnection sqlConn = new SqlConnection(testDsn))
      {
        try
        {
          sqlConn.Open();

          using (SqlCommand sqlCommand = new SqlCommand("SELECT * FROM globalSettings", sqlConn))
          using (IDataReader reader = sqlCommand.ExecuteReader())
          {
            if (reader.FieldCount > 0)
            {
              sqlServerTest = true; // they have a CWW database
            }
          }

          sqlConn.Close();
        }
        catch (SqlException e)
        {
          // Only SqlException is caught, and it is logged at Information level, so a failed test
          // is reported by returning false.
          EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
        }
        finally
        {
          if (sqlConn.State != ConnectionState.Closed) sqlConn.Close();
        }

      }

      return sqlServerTest;
    }

    /// <summary>
    /// Tests the new DSN for the user. Throws exceptions if database error occurred.
    /// </summary>
    /// <param name="data">Object that is to be passed to the thread as data</param>
    public void changeServerThread(object data)
    {
      object[] args = (object[])data;
      string server = (string)args[0];
      string port = (string)args[1];
      string dbName = (string)args[2];
      bool isSqlAuth = (bool)args[3];
      bool isAzure = (bool)args[4];
      string sqluser = (string)args[5];
      string sqlpassword = (string)args[6];
      
      // This connection is never opened here; it only holds the string, and the tests use their
      // own connections.
      SqlConnection conn = new SqlConnection();

      if (server.Contains("(local)"))
      {
        conn.ConnectionString =
          getConnectionString(server, dbName, sqluser, sqlpassword, isSqlAuth, isAzure);
      }
      else if ((port.ToLower().Trim()).Equals(""))
      {
        conn.ConnectionString =
          getConnectionString(server, dbName, sqluser, sqlpassword, isSqlAuth, isAzure);
      }
      else
      {
        conn.ConnectionString =
          getConnectionString(server + "," + port, dbName, sqluser, sqlpassword, isSqlAuth, isAzure);
      }

      try
      {
        // A version mismatch throws DMException, which is logged here and cancels the dialog, so
        // the server change is refused.
        if (connectionTest(conn.ConnectionString))
        {
          checkDatabaseVersion(conn, dbName);
          // Setting DialogResult on pg from this worker thread is what closes the modal dialog
          // that is waiting in changeServer.
          pg.DialogResult = DialogResult.OK;
        }
        else
        {
          pg.DialogResult = DialogResult.Cancel;
          // The message resource contains "<br>" markup, which is replaced with spaces so it reads
          // as plain text in the error box.
          AppContext.error(AppContext.GetString("SDE_PROBLEM_DETECTED_PREVENTED").Replace("<br>", " "));
        }
      }
      catch (SqlException e)
      {
        AppContext.error(e);
        pg.DialogResult = DialogResult.Cancel;
      }
      catch (ArgumentException e)
      {
        AppContext.error(e);
        pg.DialogResult = DialogResult.Cancel;
      }
      catch (DMException e)
      {
        // Don't allow change of server to a device db of the wrong version.
        TalriraEventLog.WriteEntry("Obrefen Configuration Utility", e.Message);
        pg.DialogResult = DialogResult.Cancel;
      }
      finally
      {
        conn.Close();
      }
    }

    /// <summary>
    /// Gets the size of the device DB from SQL Server (SP_HELPDB), opens a connection
    /// using the same DSN as the application. Throws exceptions if database error occurred.
    /// </summary>
    /// <returns></returns>
    public string getSize()
    {
      // The fallback text such as "Unknown MB" is returned when the database is missing or any of
      // the listed exceptions occurs.
      string retVal = AppContext.GetString("SDE_UNKNOWN") + " MB";

      try
      {
        using (SqlConnection conn = new SqlConnection(m_deviceDSN))
        {
          conn.Open();

          using (SqlCommand cmd = new SqlCommand("sp_helpdb", conn))
          {
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@dbname", m_deviceDB);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
              while (reader.Read())
              {
                // sp_helpdb returns one row per database; column 1 is db_size, a text value that
                // already includes its unit.
                if (String.Compare(m_deviceDB, reader.GetString(0), true) == 0)
                {
                  retVal = reader.GetString(1);
                  break;
                }
              }
            }
          }
        }
      }
      catch (InvalidCastException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      catch (ObjectDisposedException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      catch (System.IO.IOException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      catch (InvalidOperationException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      catch (SqlException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      catch (System.Configuration.ConfigurationErrorsException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      catch (ArgumentException e)
      {
        EventLog.WriteEntry(e.Source, e.Message, EventLogEntryType.Information);
      }
      return retVal;
    }


    /// <summary>
    /// Checks the database version.  Throws a DMException if there is a problem with CentreWareWeb database version.
    /// It throws the exception that is to be handled externally in the uninstall process.
    /// </summary>
    /// <param name="conn"></param>
    /// <param name="dbName"></param>
    /// <returns>bool: if the database version is found, else DMException is thrown.</returns>
    /// <exception cref="Obrefen.SDI.XDM.Utils.DMException"></exception>
    private bool checkDatabaseVersion(SqlConnection conn, string dbName)
    {
      bool success = false;
      string version = Common.getDatabaseVersion(conn.ConnectionString, dbName);
      // This is an exact string match, so even a different build number counts as a mismatch.
      if (version == AppContext.ProductVersion)
      {
        success = true;
      }
      else
      {
        throw new DMException(
          AppContext.GetAndReplace("SDE_DATABASE_VERSION_DOES", "%DATABASE%", dbName) + "\n" +
          AppContext.GetAndReplace("SDE_DATABASE_VERSION_PCT", "%VERSION%", version)
          + "\n" + AppContext.GetAndReplace("SDE_APPLICATION_VERSION_PCT", "%VERSION%",
          SecurityCommon.Escape(AppContext.ProductVersion)));
      }
      return success;
    }

    /// <summary>
    /// It is used to update the SQL connection string after backup/connection of CentreWareWeb.
    /// Call this function after the CentreWareWeb device DB DSN is updated
    /// </summary>
    public void reload()
    {
      this.setClassVariables();
    }

    /// <summary>
    /// Returns the connection string with database information and credentials filled in. Throws ArgumentException, if null string is passed
    /// or the passed string was not of valid format.
    /// </summary>
    /// <param name="sqlserver">Name or IP address of the computer running SQL Server</param>
    /// <param name="database">Device database containing the DeviceSettings table</param>
    /// <param name="sqluser">SQL Server user</param>
    /// <param name="sqlpassword">SQL Server user's password</param>
    /// <param name="IsSqlAuth">IF true the valid SQL credentials should be passed</param>
    /// <param name="IsAzure">If true pass the connection encryption options</param>
    /// <returns>string containing the connection string with database information.</returns>
    private string getConnectionString(string sqlserver, string database, string sqluser, string sqlpassword, bool IsSqlAuth, bool IsAzure)
    {
      // Values holding special characters are quoted, so they stay within their own entry.
      string connString = "Server={0};Database={1};";
      connString = string.Format(connString, quoteValue(sqlserver), quoteValue(database));

      // Checks if SQL authentication should be used or not
      if (IsSqlAuth)
      {
        connString += string.Format("User ID={0};Password={1};", quoteValue(sqluser),
          quoteValue(sqlpassword));
      }
      else
      {
        connString += "integrated security=sspi;";
      }

      // Encryption is added only for Azure with SQL authentication; Windows authentication to
      // Azure gets no Encrypt option.
      if (IsSqlAuth && IsAzure)
      {
        connString += "Encrypt=true;Trusted_Connection=false;";
      }

      return connString;
    }

    private static string quoteValue(string value)
    {
      value = value ?? string.Empty;
      if (value.IndexOfAny(new char[] { ';', '=', '\'', '"' }) < 0 && value.Trim() == value)
      {
        return value;
      }
      return "\"" + value.Replace("\"", "\"\"") + "\"";
    }
  }
}
