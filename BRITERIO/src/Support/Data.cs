/*
 * Returns the first DataTable row whose column equals a given string, found with a
 * DataTable.Select filter expression. One overload returns a named column of that row as a string,
 * and the other returns the row itself. Both log their inputs and the built filter.
 */
using System;
using System.Data;

namespace Support
{
    public class Data
    {

        public static string FindByColumn(DataTable pvDataTable, string findColumnName, string pvValue, string returnColumnName)
        {
            Log.CurrentLog.Output("pvDataTable.TableName=" + pvDataTable.TableName);
            Log.CurrentLog.Output("FindColumnName=" + findColumnName);
            Log.CurrentLog.Output("pvValue=" + pvValue);
            Log.CurrentLog.Output("ReturnColumnName=" + returnColumnName);
            // Single quotes are doubled to keep the value inside the literal: for column Name and
            // value it's, the filter is Name='it''s'. A null value gives Name=''. The column name
            // is inserted as given.
            string rv = findColumnName + "='" + pvValue?.Replace("'", "''") + "'";
            Log.CurrentLog.Output("Crit=" + rv);
            DataRow[] dr = pvDataTable.Select(rv);
            // No match returns null; with several matches only the first row in Select's order is
            // used.
            if (dr == null || dr.Length == 0) { return null; }
            // A DBNull cell yields an empty string here, not null.
            string ReturnValue = dr[0][returnColumnName].ToString();
            Log.CurrentLog.Output("returnValue=" + ReturnValue);
            return ReturnValue;
        }

        /// <summary>
        /// Same filter construction as the string overload, but returns the whole first matching
        /// row, or null when none match.
        /// </summary>
        public static DataRow FindByColumn(DataTable pvDataTable, string findColumnName, string pvValue)
        {
            Log.CurrentLog.Output("pvDataTable.TableName=" + pvDataTable.TableName);
            Log.CurrentLog.Output("FindColumnName=" + findColumnName);
            Log.CurrentLog.Output("pvValue=" + pvValue);
            string rv = findColumnName + "='" + pvValue?.Replace("'", "''") + "'";
            Log.CurrentLog.Output("Crit=" + rv);
            DataRow[] dr = pvDataTable.Select(rv);
            if (dr == null || dr.Length == 0) { return null; }
            return dr[0];
        }
    }
}
