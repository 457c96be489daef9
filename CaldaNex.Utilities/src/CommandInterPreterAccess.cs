namespace CaldaNex.Utilities
{
    using System;
    using System.Data;
    using System.Text;
    using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
    /// <summary>
    /// Implements methods to entry the data in the command queue for access database
    /// </summary>
    public class CommandInterPreterAccess : CommonCommandInterPreter
    {
        /// <summary>
        /// Get result of executing the pass in SQL that returns a DataReader 
        /// </summary>
        /// <param name="connectionStr">DB connection string</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="command">The SQL to get this result</param>
        /// <returns>An OleDbDataReader</returns>
        protected override IDataReader GetDataReader(string connectionStr, CommandType cmdType, string command)
        {
            // The access version runs every query through OleDbHelper with the connection string
            // it is given.
            return OleDbHelper.ExecuteReader(connectionStr, cmdType, command);
        }

        /// <summary>
        /// Get result of executing the pass in SQL that returns a value 
        /// </summary>
        /// <param name="connectionStr">DB connection string</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="command">The SQL to get this result</param>
        /// <returns>The first column data of the first row</returns>
        protected override object ExecuteScalar(string connectionStr, CommandType cmdType, string command)
        {
            // Returns the first column of the first row, or null when there are no rows; callers
            // check for that.
            return OleDbHelper.ExecuteScalar(connectionStr, cmdType, command);
        }

        /// <summary>
        /// Get result of executing the pass in SQL
        /// </summary>
        /// <param name="connectionStr">DB connection string</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="command">The SQL to get this result</param>
        /// <returns></returns>
        protected override int ExecuteNonQuery(string connectionStr, CommandType cmdType, string command)
        {
            // The row count returned is discarded by every caller in the base class.
            return OleDbHelper.ExecuteNonQuery(connectionStr, cmdType, command);
        }

        /// <summary>
        /// Add Value to the current sql string that returns a value 
        /// </summary>
        /// <param name="str">that SQL string on its way of building</param>
        /// <param name="value">the value to be added to the made-up SQL</param>
        protected override void AddDBValue(ref StringBuilder str, object value) 
        {
            // The base class relies on this appending a formatted value plus a trailing separator,
            // which it then trims before closing the SQL statement.
            DBUtils.AddOleDbValue(ref str, value);
        }
        
    }
}
