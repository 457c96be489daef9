using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces.Devices;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository.Sql
{
    public class GroupDB : IGroupDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public GroupDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// The caller owns the returned reader and must close it.
        /// </summary>
        public IDataReader GetAllCustomGroupNames()
        {
            string strSQL = "group_GetAllCustomGroupNames";
            return XDbSqlHelper.ExecuteReader(CommandType.StoredProcedure, strSQL, null, 50);
        }

        public DataTable GetAllCustomGroupsDT()
        {
            // This method uses the shared DBConnection.DSN rather than the connection string given
            // to the constructor.
            SqlConnection cn = new SqlConnection(DBConnection.DSN);
            SqlCommand cmd = new SqlCommand("group_GetAllCustomGroups", cn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            DataTable dt = new DataTable();
            try
            {
                // When the connection is closed, Fill opens it and closes it again itself. The
                // finally block only covers the case where it is still open.
                SqlDataAdapter sda = new SqlDataAdapter(cmd); sda.Fill(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cn.State == ConnectionState.Open)
                { cn.Close(); }
            }
            return dt;
        }

        public IDataReader GetSelectableBuildInGroups(string[] groupIDs)
        {
            // {groupId} is a placeholder that AddArrayParameters swaps for one parameter per ID.
            // For example, three IDs give "IN (@groupId1, @groupId2, @groupId3)".
            string sqlQuery = "SELECT * FROM [group] G WHERE G.g_groupID IN ({groupId})";

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = sqlQuery;
            cmd.CommandType = CommandType.Text;

            try
            {
                // The parameter names must be added before the command runs, because the command
                // text still holds the literal placeholder until then.
                cmd.AddArrayParameters(groupIDs, "groupId");

                cmd.Connection.Open();
                // CloseConnection ties the connection's lifetime to the reader, so closing the
                // reader also closes the connection.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }





    /// <summary>  
    /// Extensions to SqlCommand  
    /// </summary> 

    public static class SqlCommandExt
    {
        /// <summary>  
        /// Add values to an Sql Query  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="cmd">The Sql Command to add the values to</param>  
        /// <param name="values">The values to add</param>  
        /// <param name="paramNameRoot">The root of the parameter name</param>  
        /// <param name="start">The starting value of the index for the parameter names</param>  
        /// <param name="separator">String to separate the values in the command text</param>  
        /// <returns>Array of SqlParameters added to the command</returns>  
        public static System.Data.SqlClient.SqlParameter[] AddArrayParameters<T>(this System.Data.SqlClient.SqlCommand cmd, IEnumerable<T> values, string paramNameRoot, int start = 1, string separator = ", ")
        {
           
            /* An array is created to hold any SqlParameters to be added */
            var parameters = new List<System.Data.SqlClient.SqlParameter>();
            /* An array is created to hold the param names to be inserted into the Command */
            var paramNames = new List<string>();

            /* We start at index 'start' because we may already have a couple of parameters in the collection */
            var paramNbr = start;

            /* We loop through all required values... */
            foreach (var value in values)
            {
                /* Define the param name as @ plus the rootname plus nextnumber */
                string paramName = string.Format("@{0}{1}", paramNameRoot, paramNbr++);
                // Names are collected in the same order as the values, and numbering continues
                // from start. With start 1, the names run @groupId1, @groupId2 and so on.
                paramNames.Add(paramName);
                // { And now we add a new paramete with the name and the value to the SqlCommand Object }
                parameters.Add(cmd.Parameters.AddWithValue(paramName, value));

            }

            /* We replace the {paramNameRoot} with all the param names, so we define which params to get the values from */
            string str;
            // Only the exact text "{" + paramNameRoot + "}" is replaced. A command without that
            // placeholder keeps its text, but its parameters are still added.
            MimeZo.SecurityProvider.CommonDB.FormatString(out str, cmd.CommandText.Replace("{" + paramNameRoot + "}", string.Join(separator, paramNames)), true, new string[] { });
            cmd.CommandText = str;

            /* Finally, now with all the params added, we return the array of SqlParameters */
            return parameters.ToArray();
        }
    }
}
