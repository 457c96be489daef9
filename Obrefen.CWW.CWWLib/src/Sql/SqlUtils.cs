using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Helpers that run SQL text through sp_executesql and format literals for hand-built
    /// statements.
    /// </summary>
    public class SqlUtils
    {
        //execution for non select sql statements (delete, insert etc.)
        public static int ExecuteSQLNonQuery(string dsn, CommandType commType, string sqlString)
        {
            return SqlUtils.ExecuteSQLNonQuery(dsn, commType, sqlString, null);
        }

        public static int ExecuteSQLNonQuery(string dsn, CommandType commType, string sqlString,List<SqlParameter> parameters)
        {
            return ExecuteSQLNonQuery(dsn, commType, sqlString, parameters, false);
        }

        /// <summary>
        /// Returns the affected row count, or 0 when sqlString is null or the listed exceptions are
        /// caught. Those are logged and rolled back, not rethrown.
        /// </summary>
        public static int ExecuteSQLNonQuery(string dsn, CommandType commType, string sqlString, List<SqlParameter> parameters,bool bTransaction)
        {
            int rowsAffected = 0;
            if (sqlString != null)
            {
                SqlTransaction transaction = null;

                using (SqlConnection conn = new SqlConnection(dsn))
                {
                    conn.Open();
                    SqlCommand sqlComm = new SqlCommand();
                    if (bTransaction)
                    {
                        transaction = conn.BeginTransaction();
                        sqlComm.Transaction = transaction;
                    }

                    sqlComm.CommandTimeout = 50;
                    sqlComm.CommandType = commType;
                    // In Text mode the statement is passed as @stmt to sp_executesql. CommandType
                    // is forced to StoredProcedure further down whatever the caller passed.
                    sqlComm.CommandText = "sp_executesql";
                    sqlComm.Connection = conn;

                    if (commType == CommandType.Text)
                    {
                        sqlComm.Parameters.AddWithValue("@stmt", sqlString);
                    }
                    else
                    {
                        sqlComm.Parameters.AddWithValue("@param", sqlString);
                    }

                    sqlComm.CommandType = CommandType.StoredProcedure;

                    //command parameters
                    if (parameters != null && parameters.Count > 0)
                    {
                        if (commType == CommandType.Text)
                        {
                            sqlComm.Parameters.AddWithValue("@param", GetParameterDeclarations(parameters));
                        }

                        foreach (SqlParameter param in parameters)
                        {
                            // A null Value would make SqlClient drop the parameter, so it is sent
                            // as DBNull instead.
                            if (param.Value == null)
                                param.Value = DBNull.Value;

                            sqlComm.Parameters.Add(param);
                        }
                    }

                    try
                    {
                        rowsAffected = sqlComm.ExecuteNonQuery();
                        if (bTransaction)
                        {
                            transaction.Commit();
                        }
                    }
                    catch (InvalidCastException ex)
                    {
                        ErrorLog.getInstance().logError(ex);
                        if (bTransaction)
                        {
                            transaction.Rollback();
                        }
                    }
                    catch (SqlException ex)
                    {
                        ErrorLog.getInstance().logError(ex);
                        if (bTransaction)
                        {
                            transaction.Rollback();
                        }
                    }
                    catch (System.IO.IOException ex)
                    {
                        ErrorLog.getInstance().logError(ex);
                        if (bTransaction)
                        {
                            transaction.Rollback();
                        }
                    }
                    catch (System.Data.InvalidExpressionException ex)
                    {
                        ErrorLog.getInstance().logError(ex);
                        if (bTransaction)
                        {
                            transaction.Rollback();
                        }
                    }
                    catch (System.ObjectDisposedException ex)
                    {
                        ErrorLog.getInstance().logError(ex);
                        if (bTransaction)
                        {
                            transaction.Rollback();
                        }
                    }
                    catch (System.InvalidOperationException ex)
                    {
                        ErrorLog.getInstance().logError(ex);
                        if (bTransaction)
                        {
                            transaction.Rollback();
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }

            return rowsAffected;
        }

        public static Object ExecuteScaler(string dsn, CommandType commType, string sqlString)
        {
            return SqlUtils.ExecuteScaler(dsn, commType, sqlString, null);
        }

        public static Object ExecuteScaler(string dsn, CommandType commType, string sqlString, List<SqlParameter> commandParams)
        {
            object ret = null;
            List<SqlParameter> commandParameterList = new List<SqlParameter>();
            commandParameterList.Add(new SqlParameter("@stmt", sqlString));

            if (commandParams != null)
            {
                if (commandParams.Count > 0)
                {
                    commandParameterList.Add(new SqlParameter("@param", GetParameterDeclarations(commandParams)));
                }
                commandParameterList.AddRange(commandParams);
            }

            if (sqlString != null)
            {
                ret = SqlHelper.ExecuteScalar(dsn, CommandType.StoredProcedure, "sp_executesql", commandParameterList.ToArray());
            }

            return ret;
        }

        /// <summary>
        /// Builds the declaration string sp_executesql needs for its parameters, such as "@a
        /// NVarChar(max),@b Int". Character types are declared as (max) so values are never cut
        /// short by a declared length.
        /// </summary>
        private static string GetParameterDeclarations(List<SqlParameter> parameters)
        {
            StringBuilder declarations = new StringBuilder();
            foreach (SqlParameter param in parameters)
            {
                if (declarations.Length > 0)
                    declarations.Append(",");
                declarations.Append(param.ParameterName + " " + param.SqlDbType.ToString());
                if (param.SqlDbType == SqlDbType.NVarChar || param.SqlDbType == SqlDbType.VarChar)
                    declarations.Append("(max)");
            }
            return declarations.ToString();
        }

        public static SqlDataReader GetSQLDataReader(string dsn, CommandType commType, string sqlString)
        {
            return SqlUtils.GetSQLDataReader(dsn, commType, sqlString, 50);
        }

        /// <summary>
        /// The caller owns the reader, and closing it closes the connection opened here.
        /// </summary>
        public static SqlDataReader GetSQLDataReader(string dsn, CommandType commType, string sqlString, int timeoutInSeconds)
        {
            SqlConnection conn = new SqlConnection(dsn);

            SqlCommand comm = new SqlCommand();
            comm.CommandTimeout = timeoutInSeconds;
            comm.CommandType = commType;
            comm.CommandText = "sp_executesql";
            comm.Connection = conn;

            if (commType == CommandType.Text)
            {
                comm.Parameters.AddWithValue("@stmt", sqlString);
            }
            else
            {
                comm.Parameters.AddWithValue("@param", sqlString);
            }

            comm.CommandType = CommandType.StoredProcedure;

            comm.Connection.Open();
            return comm.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Appends one SQL literal followed by a trailing comma, and the caller must trim the last
        /// comma. For example, O'Hara becomes N'O''Hara',.
        /// </summary>
        public static void ConvertStringIntoColumnValue(ref System.Text.StringBuilder strCommand, object value)
        {
            if (value is string)
            {
                string strTemp = (string)value;
                //fill in '' if there is any
                strTemp = strTemp.Replace("'", "''");
                //a N' is necessary
                strCommand.AppendFormat("N'{0}',", strTemp);
                return;
            }
            else if (value is DateTime)
            {
                // The DateTime is written in the current culture's default format between quotes.
                strCommand.AppendFormat("'{0}',", value);
                return;
            }
            else if (value == null)
            {
                strCommand.Append("Null,");
            }
            else
            {
                strCommand.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},", value);
            }
        }

        /// <summary>
        /// Returns a quoted literal with single quotes doubled, or an unquoted NULL for a null
        /// input; "it's" becomes 'it''s'.
        /// </summary>
        public static string ConverToDBFormat(string value)
        {
            if(value == null)
                return "NULL";
            StringBuilder strCommand = new StringBuilder();
            string strTemp = value;
            //fill in '' if there is any
            strTemp = strTemp.Replace("'", "''");
            strCommand.AppendFormat("'{0}'", strTemp);
            return strCommand.ToString();
        }
    }
}
