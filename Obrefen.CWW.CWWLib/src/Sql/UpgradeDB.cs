using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
  /// <summary>
  /// UpgradeDB class contains functions related to CWW DB upgrade.   
  /// </summary>
  internal class UpgradeDB : BaseDB, IUpgradeDB
  {
    [Obsolete("Don't use UpgradeDB(); use UpgradeDB( string Dsn ) instead")]
    public UpgradeDB() { }

    /// <summary>
    /// Creates a database instance that connects using the given connection string.
    /// </summary>
    public UpgradeDB(string Dsn)
      : base(Dsn)
    { }

    /// <summary>
    /// Returns the column plus the key columns, with an adapter whose command builder can write
    /// changes back. The caller must call Update on that adapter.
    /// </summary>
    public DataSet GetUpdateableDataSet(string tableName, string columnName,
                           out DbDataAdapter dataAdapter)
    {
      string updQry;
      // Names go into the SELECT text and are screened by FormatString. A composite key is
      // expanded as "a,b", so the column list becomes e.g. "Col, a,b".
      SecurityCommonDb.FormatString(out updQry, "SELECT {0}, {1} FROM {2}", true, columnName, GetPrimaryKey(tableName, Dsn), tableName);
      DataSet dataToUpgrade = new DataSet();

      // The connection is not disposed here: the returned adapter's commands still need it for Update.
      SqlConnection conn = new SqlConnection(Dsn);
      // Retrieve the data first
      SqlCommand updCmd = new SqlCommand(updQry, conn);
      updCmd.CommandTimeout = 30;
      updCmd.CommandType = CommandType.Text;
      dataAdapter = new SqlDataAdapter(updCmd);

      // The builder attaches itself to the adapter; keeping no reference is enough for it to
      // generate the update commands.
      new SqlCommandBuilder((SqlDataAdapter)dataAdapter);
      // Fill opens and closes the connection itself. The adapter stays usable after this method
      // returns because it reopens on Update.
      dataAdapter.Fill(dataToUpgrade, tableName);
      return dataToUpgrade;
    }

    private string GetPrimaryKey(string tableName, string connectionString)
    {
      // OLEDB connection requires ";Provider=SQLOLEDB;" to connect with SQL.
      StringBuilder primaryKey = new StringBuilder ();
      // The appended Provider sets the OLE DB provider to SQL Server for the plain SQL connection
      // string.
      using (OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString + ";Provider=SQLOLEDB;"))
      {

        oleDbConnection.Open();

        try
        {
          // Get primary key for this table's schema.
          DataTable table = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName });

          // Fourth item will be primary key's name, which is what we are looking for.
          foreach (DataRow row in table.Rows)
          {
            string keyEntry = row.ItemArray[3].ToString ();
            // All key columns are joined with commas, e.g. "A,B". A table with no key gives an
            // empty string, which makes the SELECT invalid.
            if ( primaryKey.Length == 0)
            {
              primaryKey.Append (keyEntry);
            }
            else
            {
              primaryKey.AppendFormat (",{0}", keyEntry);
            }
          }
        }
        catch (Exception e)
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
      }

      return primaryKey.ToString ();
    }
  }
}
