using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
	public class DBManager
	{
		public DBManager()
		{
		}

        /// <summary>
        /// Executes a scalar database operation. First column of first row will be returned.
        /// </summary>
        /// <param name="cmd">Filled SQLCommand object, NOT including Connection.</param>
        /// <param name="dsn">The dns.</param>
        /// <returns>First column of first row will be returned.</returns>
		public static object ExecuteScalar(SqlCommand cmd, string dsn)
		{
			// The using block disposes the connection even if Open or ExecuteScalar throws; the
			// explicit Close is only reached on success.
			using (SqlConnection cnn = cmd.Connection = new SqlConnection(dsn))
            {
                cmd.Connection.Open();

                // Returns null when no row comes back and DBNull.Value when the first column is
                // SQL NULL.
                object o = cmd.ExecuteScalar();

                cmd.Connection.Close();

                return o;
            }
		}
        /// <summary>
        /// Executes a database query with no return value.
        /// </summary>
        /// <param name="cmd">Filled SQLCommand object, NOT including Connection.</param>
        /// <param name="dsn">The dns.</param>
        public static void ExecuteNonQuery(SqlCommand cmd, string dsn)
		{
			// A connection that fails to open is not disposed, because Open is called outside the
			// try.
			cmd.Connection = new SqlConnection(dsn);
			cmd.Connection.Open();

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				// "throw e" resets the stack trace to this line.
				throw e;
			}
			finally
			{
				if (cmd.Connection.State == ConnectionState.Open)
				{
					cmd.Connection.Close();
				}
			}
		}

        /// <summary>
        /// Executes a database query and fills a DataTable with the query's result set.
        /// </summary>
        /// <param name="cmd">Filled SQLCommand object, NOT including Connection.</param>
        /// <param name="dsn">The dns.</param>
        /// <returns>DataTable filled with the result set of the query.</returns>
        public static DataTable ExecuteDataTable(SqlCommand cmd, string dsn)
		{
			DataTable dt = new DataTable();

			using (SqlConnection cnn = cmd.Connection = new SqlConnection(dsn))
            {
                cmd.Connection.Open();

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);

                cmd.Connection.Close();
            }

            return dt;
		}

        /// <summary>
        /// Executes a database query and returns the result. Remember to close the reader or else the connection to
        /// the database will remain open. Probably easiest to close the reader as soon as you can.
        /// </summary>
        /// <param name="cmd">Filled SQLCommand object, NOT including Connection.</param>
        /// <param name="dsn">The dns.</param>
        /// <returns>Database reader</returns>
        public static SqlDataReader ExecuteDataReader(SqlCommand cmd, string dsn)
		{
			cmd.Connection = new SqlConnection(dsn);
			cmd.Connection.Open();
            // CloseConnection closes the connection when the reader is closed; a reader left open
            // keeps the connection open.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public static DataSet ExecuteDataSet(SqlCommand cmd, string dsn)
		{
            SqlDataAdapter da;
            DataSet ds = new DataSet();

			using (SqlConnection cnn = cmd.Connection = new SqlConnection(dsn))
            {
                cmd.Connection.Open();

                da = new SqlDataAdapter(cmd);

                // A timeout of 0 lets the query run with no time limit.
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(ds);

                cmd.Connection.Close();
            }

		    return ds;
		}
        /// <summary>
        /// Returns a variant on table src where data is grouped by fieldNames.  
        /// Example: DataTable table = DB.SelectDistinct(srcData, "*", "", "LASTNAME", "FIRSTNAME");
        /// </summary>
        /// <param name="SourceTable"></param>
        /// <param name="prefixColumnName"></param> 
        /// <param name="prefixValue"></param>
        /// <param name="FieldNames"></param>
        /// <returns></returns>
        public static DataTable SelectDistinct(DataTable SourceTable, string  prefixColumnName, string prefixValue, params string[] FieldNames)
        {
            object[] lastValues;
            DataTable newTable;

            // Throws when no field names are given, because there would be nothing to compare.
            if (FieldNames == null || FieldNames.Length == 0)
                throw new ArgumentNullException("FieldNames");

            lastValues = new object[FieldNames.Length];

            newTable = new DataTable();

            foreach (string fieldName in FieldNames)
                newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);

            // The prefix row is added only when both strings are non-empty; the column must be one
            // of FieldNames, or the assignment throws.
            if (prefixColumnName != "" && prefixValue != "")
            {
                // create new row
                DataRow newRow = newTable.NewRow();

                // add prefix value to row
                newRow[prefixColumnName] = prefixValue;

                // add row to table
                newTable.Rows.Add(newRow);
            }

            // Rows are sorted by FieldNames, so equal rows are adjacent and comparing with the
            // previous kept row is enough to drop duplicates.
            foreach (DataRow row in SourceTable.Select("", string.Join(", ", FieldNames)))
            {
                // add data only if there is any.
                if (Array.Exists(FieldNames, f => row[f].ToString().Trim() != "" && row[f].ToString().Trim() != "&nbsp;"))
                    if (!fieldValuesAreEqual(lastValues, row, FieldNames))
                    {
                        newTable.Rows.Add(createRowClone(row, newTable.NewRow(), FieldNames));
                        setLastValues(lastValues, row, FieldNames);
                    }
            }

            return newTable;
        }

        private static bool fieldValuesAreEqual(object[] lastValues, DataRow currentRow, string[] fieldNames)
        {
            bool areEqual = true;

            for (int i = 0; i < fieldNames.Length; i++)
            {
                // lastValues starts all null, so the first row is never equal and is always kept.
                if (lastValues[i] == null || (! lastValues[i].Equals(currentRow[fieldNames[i]])))
                {
                    areEqual = false;
                    break;
                }
            }

            return areEqual; 
        }

        private static DataRow createRowClone(DataRow sourceRow, DataRow newRow, string[] fieldNames)
        {
            foreach (string field in fieldNames)
                newRow[field] = sourceRow[field];

            return newRow;
        }

        private static void setLastValues(object[] lastValues, DataRow sourceRow, string[] fieldNames)
        {
            for (int i = 0; i < fieldNames.Length; i++)
                lastValues[i] = sourceRow[fieldNames[i]];
        }
	}

}
