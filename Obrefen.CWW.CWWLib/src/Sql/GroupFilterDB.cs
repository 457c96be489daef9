using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for group filter rows; every call runs a stored procedure on a new connection
    /// built from Dsn.
    /// </summary>
    internal class GroupFilterDB : BaseDB, IGroupFilterDB
    {

        public GroupFilterDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Removes only the group's filter rows that refer to the given custom column, not the
        /// whole filter.
        /// </summary>
        public void deleteCustomColumnRowsByGroupID(int intGroupID, int intCustomColumn)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupFilter_DeleteCustomColumnRowsByGroupID", cn))
                {
                    cmd.Parameters.Add("@iGroupID", intGroupID);
                    cmd.Parameters.Add("@iCustomColumn", intCustomColumn);

                    // Every short call in this class uses a 30 second command timeout.
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        public void deleteByGroupID(int intGroupID)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupFilter_deleteByGroupID", cn))
                {
                    cmd.Parameters.Add("@gf_groupID", intGroupID);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The caller owns the returned reader. The connection stays open until that reader is
        /// closed or disposed, because CommandBehavior.CloseConnection ties the two together.
        /// </summary>
        public IDataReader getFilterByGroupID(int intGroupID)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("groupFilter_getFilterByGroupID", cn);

            cmd.Parameters.Add("@gf_groupID", intGroupID);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns one reader per call. As with the other reader methods, the caller must dispose
        /// it or the connection stays open.
        /// </summary>
        public IDataReader getGroupsUtilizingCustomColumns(int intCustomColumn)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("groupFilter_GetGroupsUtilizingCustomColumns", cn);

            cmd.Parameters.Add("@iCustomColumn", intCustomColumn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Looks up filter rows by the variable index string. The caller must close the returned
        /// reader.
        /// </summary>
        public IDataReader GetByVariableIndex(string strVariableIndex)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("groupFilter_GetByVariableIndex", cn);

            cmd.Parameters.Add("@gf_variableIndex", strVariableIndex);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The row to change is found by group ID and row ID together. Only the value column is
        /// written.
        /// </summary>
        public void UpdateValue(int intGroupID, int intRowID, string strValue)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupFilter_UpdateValue", cn))
                {
                    cmd.Parameters.Add("@gf_groupID", intGroupID);
                    cmd.Parameters.Add("@gf_rowID", intRowID);
                    cmd.Parameters.Add("@gf_value", strValue);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Adds one filter row and returns the ID the procedure reports. Returns -1 when the
        /// procedure leaves the output as NULL.
        /// </summary>
        public int addFilterRow(int iGroupID, int iRowID, string strRowOperatorIndex, int iLeftParens, string strVariableIndex, int iConditionControlIndex, string strConditionControlSelectedIndex, string strValue, int iRightParens)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupFilter_addFilterRow", cn))
                {
                    cmd.Parameters.Add("@gf_groupID", iGroupID);
                    cmd.Parameters.Add("@gf_rowID", iRowID);
                    cmd.Parameters.Add("@gf_rowOperatorIndex", (SqlString)strRowOperatorIndex);
                    cmd.Parameters.Add("@gf_leftParens", iLeftParens);
                    cmd.Parameters.Add("@gf_variableIndex", (SqlString)strVariableIndex);
                    cmd.Parameters.Add("@gf_conditionControlIndex", iConditionControlIndex);
                    cmd.Parameters.Add("@gf_conditionControlSelectedIndex", (SqlString)strConditionControlSelectedIndex);
                    cmd.Parameters.Add("@gf_value", (SqlString)strValue);
                    cmd.Parameters.Add("@gf_rightParens", iRightParens);

                    // Output parameter that carries the new ID back. The initial 0 is only what it
                    // holds before execution.
                    SqlParameter outParam = new SqlParameter();
                    outParam.Direction = ParameterDirection.Output;
                    outParam.ParameterName = "@iReturnValue";
                    outParam.SqlDbType = SqlDbType.Int;
                    outParam.Value = 0;
                    cmd.Parameters.Add(outParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    // return new id created
                    if (System.Convert.IsDBNull(outParam.Value))
                    {
                        return -1;
                    }
                    else
                    {
                        return (int)outParam.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the group's filter refers to a queue column, as a bit output.
        /// </summary>
        public bool getQueueColumnReferencedByGroupID(int i32GroupID)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupFilter_QueueColumnReferencedByGroupID", cn))
                {
                    cmd.Parameters.Add("@iGroupID", i32GroupID);
                    SqlParameter oParam = new SqlParameter();
                    oParam.Direction = ParameterDirection.Output;
                    oParam.ParameterName = "@bRetVal";
                    oParam.SqlDbType = SqlDbType.Bit;
                    oParam.Value = false;
                    cmd.Parameters.Add(oParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    // Cast without a DBNull check, so a NULL output from the procedure throws here
                    // instead of giving false.
                    return (bool)oParam.Value;
                }
            }
        }

        /// <summary>
        /// Hands a where-clause text to the procedure to check it. A failed test shows up as a
        /// SqlException from ExecuteNonQuery, since nothing is returned.
        /// </summary>
        public void testSQLWhereClause(string strWhereClause)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupfilter_TestSQLWhereClause", cn))
                {
                    cmd.Parameters.Add("@nvcWhereClause", strWhereClause);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether the given PType appears in the group's filter expression. A NULL output
        /// counts as false.
        /// </summary>
        public bool IsPTypeInGrpFilterExpression(int iGroupID, int iPType)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupfilter_IsPTypeInGrpFilterExpression", cn))
                {
                    cmd.Parameters.Add("@iGroupID", iGroupID);
                    cmd.Parameters.Add("@iPType", iPType);

                    SqlParameter outParam = new SqlParameter();
                    outParam.Direction = ParameterDirection.Output;
                    outParam.ParameterName = "@bExists";
                    outParam.SqlDbType = SqlDbType.Bit;
                    outParam.Value = false;
                    cmd.Parameters.Add(outParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    if (System.Convert.IsDBNull(outParam.Value))
                    {
                        return false;
                    }
                    else
                    {
                        return (bool)outParam.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether any filter exists for the group. A NULL output counts as false.
        /// </summary>
        public bool GrpFilterExists(int groupID)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("groupfilter_Exists", cn))
                {
                    cmd.Parameters.Add("@gf_groupID", groupID);
                    // A fixed row ID of 0 is sent because the procedure takes a row ID parameter,
                    // while this check works per group.
                    int tempRowId = 0;
                    cmd.Parameters.Add("@gf_rowID", tempRowId);

                    SqlParameter outParam = new SqlParameter();
                    outParam.Direction = ParameterDirection.Output;
                    outParam.ParameterName = "@retval";
                    outParam.SqlDbType = SqlDbType.Bit;
                    outParam.Value = false;
                    cmd.Parameters.Add(outParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    if (System.Convert.IsDBNull(outParam.Value))
                    {
                        return false;
                    }
                    else
                    {
                        return (bool)outParam.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Finds groups whose filter uses the given variable with the given value. The caller must
        /// close the returned reader.
        /// </summary>
        public IDataReader GetGroupsUsingVariableAndValue(string gf_variableIndex, string gf_value)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("groupFilter_GetUsingVariableAndValue", cn);

            cmd.Parameters.Add("@gf_variableIndex", gf_variableIndex);
            cmd.Parameters.Add("@gf_value", gf_value);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
