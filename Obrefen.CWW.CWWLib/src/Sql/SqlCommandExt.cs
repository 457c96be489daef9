using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Adds array parameter extensions to SqlCommand objects to simplify the use of arrays in SqlCommand
    /// Based off of the following source: http://stackoverflow.com/questions/337704/parameterizing-an-sql-in-clause
    /// </summary>
    public static class SqlCommandExt
    {
        /// <summary>
        /// AddArrayParameters adds any Enumerable type DB data arrays.
        /// </summary>
        /// <typeparam name="T">Type of the DB data element in the array (i.e. int for int[]).</typeparam>
        /// <param name="cmd">The SqlCommand object that the parameter will be added to.</param>
        /// <param name="values">The values of the array.</param>
        /// <param name="paramNameRoot">The name of the parameter moniker to replace with list of parameters.</param>
        /// <param name="start">Starting index point for parameter name count, default value is 1.</param>
        /// <param name="separator">The sepator between parameters.</param>
        /// <returns>Array of SQL parameters</returns>
        public static SqlParameter[] AddArrayParameters<T>(this SqlCommand cmd, IEnumerable<T> values, string paramNameRoot, int start = 1, string separator = ", ")
        {
            /* An array of parameters to be added to cmd.CommandText array*/
            var parameters = new List<SqlParameter>();

            /* An array of parameter names to be created for the IN statement*/
            var paramNames = new List<string>();
            // Names are numbered from start, so two lists in one command need different roots or
            // start values to keep their names apart.
            var paramNbr = start;
            foreach (var value in values)
            {
                // Root "ids" with three values gives @ids1, @ids2 and @ids3.
                var paramName = string.Format("@{0}{1}", paramNameRoot, paramNbr++);
                paramNames.Add(paramName);
                // AddWithValue infers the SQL type of each value from its .NET type.
                parameters.Add(cmd.Parameters.AddWithValue(paramName, value));
            }

            /* Add the parameter query values with FormatString */
            string sql = "";
            // Every "{root}" in the command text becomes the joined names, e.g. "IN ({ids})" turns
            // into "IN (@ids1, @ids2, @ids3)". With no values it becomes "IN ()", which SQL Server
            // rejects.
            SecurityCommonDb.FormatString(out sql,
                cmd.CommandText.Replace("{" + paramNameRoot + "}", string.Join(separator, paramNames)));

            /* Set the command text with the string format*/
            cmd.CommandText = sql;

            /* Return the array object*/
            return parameters.ToArray();
        }
    }
}
