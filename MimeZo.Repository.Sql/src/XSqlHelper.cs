using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using MimeZo.Repository.Interfaces;
using MimeZo.ServiceWrapper;

namespace MimeZo.Repository.Sql
{
    public class XSqlHelper : IXDbHelper
    {
        public string m_DSN;
        public XSqlHelper(string dsn)
        {
            this.m_DSN = dsn;
        }

        public int ExecuteNonQuery(CommandType commType, string sqlString, KeyValuePair<string, object>[] parameters = null, bool bTransaction = false)
        {
            int retValue = 0;
            // With a null sqlString, no connection is opened and 0 is returned.
            if (sqlString != null)
            {
                List<SqlParameter> sqlParams = GetSqlParameters(parameters);

                using (SqlConnection conn = new SqlConnection(m_DSN))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand();
                    SqlTransaction tr = null;
                    if (bTransaction)
                    {
                        tr = conn.BeginTransaction();
                        cmd.Transaction = tr;
                    }
                    // This timeout is replaced by 90 seconds before execution, so 90 is the one in
                    // effect.
                    cmd.CommandTimeout = 50;
                    cmd.CommandType = commType;
                    // Every call runs through sp_executesql as a stored procedure, whatever
                    // commType the caller passed; commType only decides whether the SQL text is
                    // bound as @stmt.
                    cmd.CommandText = "sp_executesql";
                    cmd.Connection = conn;
                    if (commType == CommandType.Text)
                    {
                        cmd.Parameters.AddWithValue("@stmt", sqlString);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@param", sqlString);
                    }

                    // This overrides the commType set above: the command itself is always the
                    // sp_executesql procedure.
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (sqlParams != null && sqlParams.Count > 0)
                    {
                        foreach (SqlParameter p in sqlParams)
                        {
                            // A null value is swapped for DBNull.Value so the parameter is sent as
                            // SQL NULL.
                            if (p.Value == null)
                                p.Value = DBNull.Value;
                            if (commType == CommandType.Text)
                            {
                                // Declarations pile up in a single string: the first parameter
                                // creates it and each later one appends ",name type" to it, so
                                // they keep the caller's order.
                                int index = cmd.Parameters.IndexOf("@param");
                                if (index == -1)
                                {
                                    // sp_executesql expects @params to declare each parameter,
                                    // e.g. "@id Int,@name NVarChar(max)"; this branch adds the
                                    // first declaration under the name "@param".
                                    cmd.Parameters.AddWithValue("@param", p.ParameterName + " " + GetTypeDeclaration(p));
                                }
                                else
                                {
                                    SqlParameter param = cmd.Parameters[index];
                                    param.Value = param.Value + "," + p.ParameterName + " " + GetTypeDeclaration(p);
                                }
                            }
                            // The value parameter goes in after its declaration, so sp_executesql
                            // receives @stmt, then the declaration list, then the values in
                            // matching order.
                            cmd.Parameters.Add(p);
                        }
                    }

                    // Any of the four exception types listed rolls back the transaction and is
                    // swallowed; the caller then gets 0, the same result as a statement that
                    // touched no rows.
                    try
                    {
                        cmd.CommandTimeout = 90;
                        retValue = cmd.ExecuteNonQuery();
                        // Commit happens only after ExecuteNonQuery returns, so a failure inside
                        // the statement never reaches it.
                        if (bTransaction)
                            tr.Commit();
                    }
                    catch (InvalidCastException)
                    {
                        if (bTransaction)
                            tr.Rollback();
                    }
                    catch (SqlException)
                    {
                        if (bTransaction)
                            tr.Rollback();                       
                    }
                    catch (ObjectDisposedException)
                    {
                        if (bTransaction)
                            tr.Rollback();
                    }
                    catch (InvalidOperationException)
                    {
                        if (bTransaction)
                            tr.Rollback();                    
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            // The row count comes from ExecuteNonQuery, and on the server side NOCOUNT settings
            // can change it.
            return retValue;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when sqlString is null; exceptions
        /// propagate to the caller after the connection is closed.
        /// </summary>
        public object ExecuteScaler(CommandType commType, string sqlString, KeyValuePair<string, object>[] parameters = null)
        {
            List<SqlParameter> sqlParams = GetSqlParameters(parameters);
            object retValue = null;
            using (SqlConnection conn = new SqlConnection(m_DSN))
            {
                SqlCommand cmd = new SqlCommand("sp_executesql", conn);
                if (commType == CommandType.Text)
                {
                    cmd.Parameters.AddWithValue("@stmt", sqlString);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@param", sqlString);
                }

                cmd.CommandType = CommandType.StoredProcedure;
                if (sqlParams != null && sqlParams.Count > 0)
                {
                    foreach (SqlParameter p in sqlParams)
                    {
                        if (p.Value == null)
                            p.Value = DBNull.Value;
                        if (commType == CommandType.Text)
                        {
                            int index = cmd.Parameters.IndexOf("@param");
                            if (index == -1)
                            {
                                cmd.Parameters.AddWithValue("@param", p.ParameterName + " " + GetTypeDeclaration(p));
                            }
                            else
                            {
                                SqlParameter param = cmd.Parameters[index];
                                param.Value = param.Value + "," + p.ParameterName + " " + GetTypeDeclaration(p);
                            }
                        }
                        cmd.Parameters.Add(p);
                    }
                }
                cmd.CommandTimeout = 90;
                conn.Open();
                try
                {
                    // The command is still built and the connection opened for a null sqlString;
                    // only execution is skipped.
                    if (sqlString != null)
                        retValue = cmd.ExecuteScalar();
                }
                finally
                {
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();
                }
            }
            return retValue;
        }
        /// <summary>
        /// The caller owns the reader and must dispose it; CloseConnection makes closing the reader
        /// close the connection too.
        /// </summary>
        public IDataReader ExecuteReader(CommandType commType, string sqlString, KeyValuePair<string, object>[] parameters = null, int timeoutInSeconds = 50)
        {
            List<SqlParameter> sqlParams = GetSqlParameters(parameters);

            SqlConnection conn = new SqlConnection(m_DSN);
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = timeoutInSeconds;
            cmd.CommandText = "sp_executesql";
            cmd.Connection = conn;
            if (commType == CommandType.Text)
            {
                cmd.Parameters.AddWithValue("@stmt", sqlString);
            }
            else
            {
                cmd.Parameters.AddWithValue("@param", sqlString);
            }

            cmd.CommandType = CommandType.StoredProcedure;
            if (sqlParams != null && sqlParams.Count > 0)
            {
                foreach (SqlParameter p in sqlParams)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                    if (commType == CommandType.Text)
                    {
                        int index = cmd.Parameters.IndexOf("@param");
                        if (index == -1)
                        {
                            cmd.Parameters.AddWithValue("@param", p.ParameterName + " " + GetTypeDeclaration(p));
                        }
                        else
                        {
                            SqlParameter param = cmd.Parameters[index];
                            param.Value = param.Value + "," + p.ParameterName + " " + GetTypeDeclaration(p);
                        }
                    }
                    cmd.Parameters.Add(p);
                }
            }
            // This overrides timeoutInSeconds, so the caller's value has no effect on execution.
            cmd.CommandTimeout = 90;
            cmd.Connection.Open();
            // If ExecuteReader throws, the connection opened just above is disposed before rethrowing.
            try
            {
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Appends one SQL literal and a trailing comma to strCommand for hand-built value lists;
        /// the caller must trim the last comma.
        /// </summary>
        public void ConvertStringIntoColumnValue(ref StringBuilder strCommand, object value)
        {
            if (value is string)
            {
                string str = (string)value;
                // Doubling single quotes keeps the text inside the literal, e.g. O'Neil becomes
                // N'O''Neil'.
                str = str.Replace("'", "''");
                strCommand.AppendFormat("N'{0}',", str);
            }
            else if (value is DateTime)
            {
                // The DateTime is formatted with the current culture, so the server has to parse
                // that format.
                strCommand.AppendFormat("'{0}',", value);
            }
            else if (value == null)
            {
                strCommand.Append("Null,");
            }
            else
            {
                // Other values are formatted with the invariant culture, so a decimal always
                // uses a period separator.
                strCommand.AppendFormat(CultureInfo.InvariantCulture, "{0},", value);
            }
        }

        /// <summary>
        /// Quotes a string as a non-Unicode SQL literal with doubled quotes; null becomes the
        /// keyword NULL with no quotes.
        /// </summary>
        public static string ConverToDBFormat (string value)
        {
            if (value == null)
                return "NULL";
            StringBuilder strCommand = new StringBuilder();
            string str = value; 
            str = str.Replace("'", "''");
            strCommand.AppendFormat("'{0}'", str);
            return strCommand.ToString();
        }

        /// <summary>
        /// Returns null when no parameters are supplied, which callers check before looping. Each
        /// SqlParameter infers its SqlDbType from the value's .NET type, and that type is what goes
        /// into the declaration list.
        /// </summary>
        private List<SqlParameter> GetSqlParameters(KeyValuePair<string, object>[] commandParameters)
        {
            List<SqlParameter> sqlParams = null;
            if (commandParameters != null)
            {
                sqlParams = new List<SqlParameter>();
                foreach (var op in commandParameters)
                {
                    sqlParams.Add(new SqlParameter(op.Key, op.Value));
                }
            }
            return sqlParams;
        }

        private static string GetTypeDeclaration(SqlParameter p)
        {
            if (p.SqlDbType == SqlDbType.NVarChar || p.SqlDbType == SqlDbType.VarChar || p.SqlDbType == SqlDbType.VarBinary)
                return p.SqlDbType.ToString() + "(max)";
            if (p.SqlDbType == SqlDbType.Decimal)
            {
                // Scale can read 0 for a parameter built from a value, so the value's own scale is used then.
                byte scale = p.Scale;
                if (scale == 0 && p.Value is decimal)
                    scale = (byte)((decimal.GetBits((decimal)p.Value)[3] >> 16) & 0xFF);
                return p.SqlDbType.ToString() + "(38," + scale.ToString(CultureInfo.InvariantCulture) + ")";
            }
            return p.SqlDbType.ToString();
        }
    }
}
