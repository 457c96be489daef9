using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.GARDETRA.XDM.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
using CaldaNex.Utilities;

namespace Obrefen.CWW.CWWLib.Sql
{
    class AlertFilterDB : BaseDB, IAlertFilterDB
    {
        public AlertFilterDB(string Dsn) : base(Dsn) { }

        #region IAlertFilterDB Members

        public bool Insert(AlertFilter filter)
        {
            string sql = "  INSERT INTO [AlertFilter] ([af_profileID],[af_rowID],[af_rowOperatorIndex],[af_leftParens],[af_variableIndex],[af_conditionControlIndex], ";
            sql += " [af_conditionControlSelectedIndex],[af_value],[af_rightParens],[af_expression],[af_expressionFull]) values ";
            sql += "(@af_profileID,@af_rowID,@af_rowOperatorIndex,@af_leftParens,@af_variableIndex,@af_conditionControlIndex, ";
            sql += "@af_conditionControlSelectedIndex, @af_value, @af_rightParens, @af_expression, @af_expressionFull) ";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@af_profileID", filter.ProfileID));
            coll.Add(new SqlParameter("@af_rowID", filter.RowID));
            coll.Add(new SqlParameter("@af_rowOperatorIndex", filter.RowOperatorIndex));
            coll.Add(new SqlParameter("@af_leftParens", filter.LeftParens));
            coll.Add(new SqlParameter("@af_variableIndex", filter.VariableIndex));
            coll.Add(new SqlParameter("@af_conditionControlIndex", filter.ConditionControlIndex));
            coll.Add(new SqlParameter("@af_conditionControlSelectedIndex", filter.ConditionControlSelectedIndex));
            coll.Add(new SqlParameter("@af_value", filter.FilterValue));
            coll.Add(new SqlParameter("@af_rightParens", filter.RightParens));
            coll.Add(new SqlParameter("@af_expression", filter.Expression));
            coll.Add(new SqlParameter("@af_expressionFull", filter.FullExpression));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);
            return true;
        }

        public IDataReader GetByProfileID(string profileID)
        {
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = @af_profileID order by af_rowID";
            SqlConnection cn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@af_profileID", profileID ?? string.Empty);
            cn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public DataSet GetDataSetByProfileID(string profileID)
        {
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = @af_profileID order by af_rowID";
            DataSet ds = new DataSet();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, Dsn))
            {
                da.SelectCommand.Parameters.AddWithValue("@af_profileID", profileID ?? string.Empty);
                da.Fill(ds);
            }
            return ds;
        }

        public List<AlertFilter> GetAlertFiltersByProfileID(string profileID)
        {
            List<AlertFilter> list = new List<AlertFilter>();
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = @af_profileID order by af_rowID";

            using (SqlConnection cn = new SqlConnection(Dsn))
            {

                SqlCommand cmd = new SqlCommand(sql, cn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@af_profileID", profileID);

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        AlertFilter filter = new AlertFilter();

                        filter.ConditionControlIndex = DBUtils.getDBInt32(dr, "af_conditionControlIndex", 0);
                        filter.ConditionControlSelectedIndex = DBUtils.getDBString(dr, "af_conditionControlSelectedIndex");
                        filter.Expression = DBUtils.getDBString(dr, "af_expression");
                        filter.FilterValue = DBUtils.getDBString(dr, "af_value");
                        filter.FullExpression = DBUtils.getDBString(dr, "af_expressionFull");
                        filter.LeftParens = DBUtils.getDBInt32(dr, "af_leftParens", 0);
                        filter.ProfileID = DBUtils.getDBString(dr, "af_profileID");
                        filter.RightParens = DBUtils.getDBInt32(dr, "af_rightParens", 0);
                        filter.RowID = DBUtils.getDBInt32(dr, "af_rowID", 0);
                        filter.RowOperatorIndex = DBUtils.getDBString(dr, "af_rowOperatorIndex");
                        filter.VariableIndex = DBUtils.getDBString(dr, "af_variableIndex");

                        list.Add(filter);
                    }
                }


            }
            return list;
        }

        public AlertFilter GetByProfileIDAndRowNumber(string profileID, int rowNumber)
        {
            AlertFilter filter = new AlertFilter();
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = @af_profileID and af_rowID=@af_rowID";

            using (SqlConnection cn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand(sql, cn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@af_profileID", profileID ?? string.Empty);
                cmd.Parameters.AddWithValue("@af_rowID", rowNumber);
                cn.Open();

                using (IDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        filter.ConditionControlIndex = DBUtils.getDBInt32(dr, "af_conditionControlIndex", 0);
                        filter.ConditionControlSelectedIndex = DBUtils.getDBString(dr, "af_conditionControlSelectedIndex");
                        filter.Expression = DBUtils.getDBString(dr, "af_expression");
                        filter.FilterValue = DBUtils.getDBString(dr, "af_value");
                        filter.FullExpression = DBUtils.getDBString(dr, "af_expressionFull");
                        filter.LeftParens = DBUtils.getDBInt32(dr, "af_leftParens", 0);
                        filter.ProfileID = DBUtils.getDBString(dr, "af_profileID");
                        filter.RightParens = DBUtils.getDBInt32(dr, "af_rightParens", 0);
                        filter.RowID = DBUtils.getDBInt32(dr, "af_rowID", 0);
                        filter.RowOperatorIndex = DBUtils.getDBString(dr, "af_rowOperatorIndex");
                        filter.VariableIndex = DBUtils.getDBString(dr, "af_variableIndex");
                        break;
                    }
                    dr.Close();
                }
            }

            return filter;
        }

        public void UpdateAlertFilter(AlertFilter filter)
        {
            if ((filter == null) || (filter.ProfileID == null) || (filter.RowID < 0))
                return;

            //The profileID should never change
            string sql = " update [AlertFilter] set af_conditionControlIndex = @conditionControlIndex, af_conditionControlSelectedIndex=@af_conditionControlSelectedIndex, af_expression =@af_expression, af_expressionFull=@af_expressionFull, ";
            sql += " af_leftParens=@af_leftParens, af_rightParens=@af_rightParens, af_rowOperatorIndex=@af_rowOperatorIndex, af_variableIndex=@af_variableIndex, af_value=@af_value " +
                   " where af_rowID= @af_rowID and af_profileID= @af_profileID";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@conditionControlIndex", filter.ConditionControlIndex));
            coll.Add(new SqlParameter("@af_conditionControlSelectedIndex", filter.ConditionControlSelectedIndex));
            coll.Add(new SqlParameter("@af_expression", filter.Expression));
            coll.Add(new SqlParameter("@af_expressionFull", filter.FullExpression));
            coll.Add(new SqlParameter("@af_leftParens", filter.LeftParens));
            coll.Add(new SqlParameter("@af_rightParens", filter.RightParens));
            coll.Add(new SqlParameter("@af_rowOperatorIndex", filter.RowOperatorIndex));
            coll.Add(new SqlParameter("@af_variableIndex", filter.VariableIndex));
            coll.Add(new SqlParameter("@af_value", filter.FilterValue));
            coll.Add(new SqlParameter("@af_rowID", filter.RowID));
            coll.Add(new SqlParameter("@af_profileID", filter.ProfileID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);

        }

        public void DeleteByProfileIDsNotInTheList(System.Collections.ICollection profileList)
        {
            string sql = "DELETE FROM [AlertFilter] where [af_profileID] not in (SELECT [gnp_alertFilterGuid] from [groupNotifyProfiles])";
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql);
        }

        public int DeleteByProfileIDAndRowNumber(string profileID, int rowNumber)
        {
            string sql = "DELETE FROM [AlertFilter] where  [af_profileID] = @af_profileID and [af_rowID]=@af_rowID ";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@af_profileID", profileID));
            coll.Add(new SqlParameter("@af_rowID", rowNumber));

            return SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);
        }

        public int DeleteByProfileIDAndRowNumberGreater(string profileID, int rowNumber)
        {
            string sql = "DELETE FROM [AlertFilter] where  [af_profileID] = @af_profileID and [af_rowID] > @af_rowID ";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@af_profileID", profileID));
            coll.Add(new SqlParameter("@af_rowID", rowNumber));

            return SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);

        }


        public void DeleteByProfileID(string profileID)
        {
            string sql = "DELETE FROM [AlertFilter] where  [af_profileID] = @af_profileID ";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@af_profileID", profileID));

            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);

        }

        public string GetExpression(string profileID)
        {
            object o = SqlHelper.ExecuteScalar(Dsn, "AlertFilter_GetExpression", new object[] { profileID });
            if (!Convert.IsDBNull(o))
                return (string)o;

            return null;
        }

        public bool IsCompleteAlertFilterTrue(int PrinterID, int ProfileID)
        {
            using (SqlDataReader reader = SqlHelper.ExecuteReader(Dsn, "printerAlert_GetByAlertFilterExpression", new object[]{PrinterID,
                                                    ProfileID}))
            {
                if (reader.Read())
                    return true;
            }

            return false;
        }

        public IDataReader GetCurrentAlertFilterEvaluations(int ProfileID, int PrinterID)
        {
            return SqlHelper.ExecuteReader(Dsn, "alertFilter_GetCurrentRowEvaluations", new object[] { ProfileID, PrinterID });
        }


        public IDataReader GetPreviousAlertFilterEvaluations(int ProfileID, int PrinterID)
        {
            return SqlHelper.ExecuteReader(Dsn, "AlertFilterPrinter_Get", new object[] { ProfileID, PrinterID });
        }



        public bool EvaluatePrevious(int AlertFilterID, int PrinterID)
        {
            object o = SqlHelper.ExecuteScalar(Dsn, "AlertFilterPrinter_EvaluatePrevious", new object[] { AlertFilterID, PrinterID });
            if (!Convert.IsDBNull(o))
                return (bool)o;

            return false;
        }


        #endregion

    }

}
