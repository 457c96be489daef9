using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
  /// <summary>
  /// Loads one table through Sp_TableUpdater and writes back only the columns that changed in each
  /// modified row, keyed on a single primary-key column.
  /// </summary>
  internal class TableUpdater : ITableUpdater
  {
    private SqlDataAdapter m_da;
    private DataTable m_dt;
    private string m_tableName;
    private string m_primarykey;
        
    /// <summary>Returns a certain row based on its ID or returns null if that row not found.</summary>
    /// <param name="rowID">The row ID to look for</param>
    /// <returns>a DataRow that matches the supplied row ID. May be null</returns>
    public DataRow Row(int rowID)
    {
      // Rows.Find needs the primary key set in Initialize; an empty or unloaded table returns null
      // instead of throwing.
      return ((m_dt != null) && (m_dt.Rows.Count >= 1)) ? m_dt.Rows.Find(rowID) : null;
    }

    public TableUpdater(string tableName, string connectionString)
    {
      // The key is read from the schema over OLE DB before Initialize validates it, so a table
      // with no primary key fails there rather than in validation.
      Initialize(tableName, connectionString, GetPrimaryKey(tableName, connectionString));
    }

    public TableUpdater(string tableName, string connectionString, string primaryKey)
    {
      Initialize(tableName, connectionString, primaryKey);
    }

    private void Initialize(string tableName, string connectionString, string primaryKey)
    {
      // Validate inputs
      if (SecurityCommonDb.ValidateTable(tableName) == false)
        throw new Exception("TableUpdater.Initialize: Inavalid table name - " + tableName);
      // The key name is checked here because it is later placed straight into the UPDATE text, not
      // passed as a parameter.
      if (SecurityCommonDb.ValidatePrimaryKey(primaryKey) == false)
        throw new Exception("RecordUpdater.Initialize: Invalid primary key name - " + tableName);

      m_tableName = tableName;
      m_primarykey = primaryKey;

      SqlConnection conn = new SqlConnection(connectionString);
      SqlCommand command = new SqlCommand("Sp_TableUpdater", conn);
      command.CommandType = CommandType.StoredProcedure;
      command.Parameters.Add("@tableName", SqlDbType.NVarChar);
      command.Parameters["@tableName"].Value = tableName;
      m_da = new SqlDataAdapter(command);

      // The builder is attached to the adapter but Update never calls m_da.Update; it builds its
      // own statements and only borrows the adapter's connection.
      SqlCommandBuilder CommandBuilder = new SqlCommandBuilder(m_da);

      m_dt = new DataTable();

      try
      {
        // BeginLoadData suspends constraint checks while Fill runs; EndLoadData re-checks them.
        m_dt.BeginLoadData();
        m_da.Fill(m_dt);
        m_dt.EndLoadData();
        // The key is set after the load, so duplicate key values from the procedure surface here
        // as a DataException.
        m_dt.PrimaryKey = new DataColumn[] { m_dt.Columns[m_primarykey] };
      }
      catch (System.InvalidOperationException e)
      {
        throw e;
      }
      catch (System.Data.DataException s)
      {
        throw s;
      }
      finally
      {
        // The connection is closed but not disposed; Update reopens this same connection object
        // for each row.
        conn.Close();
      }
    }

    private string GetPrimaryKey(string tableName, string connectionString)
    {
      // OLEDB connection requires ";Provider=SQLOLEDB;" to connect with SQL.
      using (OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString + ";Provider=SQLOLEDB;"))
      {
        // Only the first key column is taken, so on a composite key the rest are ignored and Row
        // and Update match on one column alone.
        string primaryKey;
        oleDbConnection.Open();

        try
        {
          // Get primary key for this table's schema.
          DataTable table = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName });

          // Primary key will always be first item in array.
          // Fourth item will be primary key's name, which is what we are looking for.
          primaryKey = table.Rows[0].ItemArray[3].ToString();
        }
        catch (System.Data.OleDb.OleDbException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.InvalidOperationException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.ArgumentException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.InvalidCastException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.Data.ConstraintException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.Data.ReadOnlyException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.Data.NoNullAllowedException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        catch (System.Data.DeletedRowInaccessibleException e)
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
          throw e;
        }
        finally
        {
          if (oleDbConnection != null)
            oleDbConnection.Close();
        }

        return primaryKey;
      }
    }

    /*********************************************\
     *  UPDATE
     *  This function executes an UPDATE query for each
     *  row that has been changed in the internal
     *  dataset
    \*********************************************/
    /// <summary>
    /// Executes an UPDATE query for each row that has been changed in the internal dataset
    /// </summary>
    public void Update()
    {
      // An empty table is treated as an error, not as nothing to do.
      if (m_dt == null || m_dt.Rows.Count == 0)
        throw new DataException("DataSet null or no records to update.");
      
      Update(m_primarykey);
    }

    /// <summary>
    /// Executes an UPDATE query for each row that has been changed in the internal dataset
    /// </summary>
    /// <param name="keyName">Key value for found/matched row.</param>
    public void Update(string keyName)
    {
      // keyName must be a column of m_dt; otherwise dr[keyName] throws ArgumentException, which no
      // handler below catches.
      if (m_dt == null || m_dt.Rows.Count == 0)
        throw new DataException("DataSet null or no records to update.");

      foreach (DataRow dr in m_dt.Rows)
      {
        // Added and deleted rows are skipped; only edits to loaded rows are written.
        if (dr.RowState == DataRowState.Modified)
        {
          bool first = true;
          StringBuilder rowQry = new StringBuilder(string.Format("UPDATE {0} SET \n", m_tableName));
          string origRowVal;

          List<SqlParameter> lstRowParms = new List<SqlParameter>();

          foreach (DataColumn dc in m_dt.Columns)
          {
            // Values are compared as strings, so a change that does not alter ToString, such as a
            // DateTime finer than its text form, is not written. DBNull and empty string both
            // print as empty and count as equal.
            if (dr[dc, DataRowVersion.Current].ToString() !=
                (origRowVal = dr[dc, DataRowVersion.Original].ToString()))
            {
              if (!first) rowQry.Append( ", \n");
              else first = false;

              // Column names go into the SQL text unquoted; only the values are parameters.
              rowQry.Append(string.Format("{0} = @{0}", dc.ColumnName));

              SqlParameter parm = new SqlParameter(string.Format("@{0}", dc.ColumnName),
                                              dr[dc, DataRowVersion.Current]);

              lstRowParms.Add(parm);
            }
          }

          // If keyName is itself a changed column, the key parameter is added twice, so the
          // statement fails with a SqlException, which is logged and rethrown.
          rowQry.Append(string.Format(" \nWHERE {0} = @{0}", keyName));
          // The key uses the Current value, so a row whose key was edited is matched on the new
          // value rather than the one stored in the database.
          SqlParameter keyParm = new SqlParameter(
                               string.Format("@{0}", keyName),
                               dr[keyName]);
          lstRowParms.Add(keyParm);

          // first is still true when no column differs as text, and then no statement is sent.
          if (!first)
          {
            try
            {
              // Must use SecurityCommonDb.FormatString to check for SQL line injection attacks.
              string checkedQuery = "";
              // The whole statement is screened by FormatString before it runs.
              SecurityCommonDb.FormatString(out checkedQuery, rowQry.ToString(), true);

              using (SqlCommand command = new SqlCommand(checkedQuery,
                                                    m_da.SelectCommand.Connection))
              {
                // Each row opens and closes the shared connection, so rows commit one at a time
                // and there is no transaction across them.
                command.Connection.Open();

                if (lstRowParms != null && lstRowParms.Count > 0)
                {
                  command.Parameters.AddRange(lstRowParms.ToArray());
                }
                command.ExecuteNonQuery();
                command.Connection.Close();
              }
            }
            catch (IndexOutOfRangeException e)
            {
              StackTrace trace = new StackTrace(true);
              // A failing row is logged as a warning and the exception is rethrown, so rows after
              // it are not sent. RowState is never reset, so a later call sends the
              // same rows again.
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            catch (ObjectDisposedException e)
            {
              StackTrace trace = new StackTrace(true);
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            catch (InvalidOperationException e)
            {
              StackTrace trace = new StackTrace(true);
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            catch (SqlException e)
            {
              StackTrace trace = new StackTrace(true);
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
              StackTrace trace = new StackTrace(true);
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            catch (InvalidCastException e)
            {
              StackTrace trace = new StackTrace(true);
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            catch (IOException e)
            {
              StackTrace trace = new StackTrace(true);
              ErrorLog.getInstance().logWarning(string.Format(
                                     "Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}",
                                     m_tableName, dr[keyName], rowQry.ToString(),
                                     e.ToString(), trace.ToString()));
              throw;
            }
            finally
            {
              // The connection is also closed when an exception skipped the Close in the using
              // block.
              if (m_da.SelectCommand.Connection.State == ConnectionState.Open)
              {
                m_da.SelectCommand.Connection.Close();
              }
            }
          }
        }
      }
    }
  }
}
