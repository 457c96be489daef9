using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;

using Obrefen.CWW.CWWLib.DbHelper;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.CWWLib;
using CaldaNex.Utilities;

namespace Obrefen.CWW.CWWLib.SqlCe
{

    #region AlertFilterDB Class

    internal class AlertFilterDB : BaseDB, IAlertFilterDB
    {
        #region Constructor

        public AlertFilterDB(string Dsn)
            : base(Dsn)
        {
        }

        #endregion

        #region BaseDB Member

        public bool Insert(CWWLib.AlertFilter filter)
        {
            bool result = false;

            StringBuilder sb = new StringBuilder("INSERT INTO [AlertFilter] ");
            sb.Append("([af_profileID],[af_rowID],[af_rowOperatorIndex],[af_leftParens],");
            sb.Append("[af_variableIndex],[af_conditionControlIndex],[af_conditionControlSelectedIndex],");
            sb.Append("[af_value],[af_rightParens],[af_expression],[af_expressionFull]");
            sb.Append(") values (");
            sb.Append("'" + EscapeSqlValue(filter.ProfileID) + "',");
            sb.Append(filter.RowID + ",");
            sb.Append("'" + EscapeSqlValue(filter.RowOperatorIndex) + "',");
            sb.Append(filter.LeftParens + ",");
            sb.Append("'" + EscapeSqlValue(filter.VariableIndex) + "',");
            sb.Append(filter.ConditionControlIndex + ",");
            sb.Append("'" + EscapeSqlValue(filter.ConditionControlSelectedIndex) + "',");
            sb.Append("'" + EscapeSqlValue(filter.FilterValue) + "',");
            sb.Append(filter.RightParens + ",");
            sb.Append("'" + filter.Expression.Replace("'", "''") + "',");
            sb.Append("'" + filter.FullExpression.Replace("'", "''") + "'");
            sb.Append(")");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sb.ToString());

            result = true;

            return result;
        }

        public IDataReader GetByProfileID(string profileID)
        {
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = '" + EscapeSqlValue(profileID) + "'";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
        }

        public DataSet GetDataSetByProfileID(string profileID)
        {
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = '" + EscapeSqlValue(profileID) + "'";

            return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, sql);
        }

        public List<AlertFilter> GetAlertFiltersByProfileID(string profileID)
        {
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = '" + EscapeSqlValue(profileID) + "' order by af_rowID";
            List<AlertFilter> aFilters = new List<AlertFilter>();
            using (IDataReader rd = SqlUtils.GetSQLDataReader( Dsn,CommandType.Text,sql))
            {
                while(rd.Read())
                {
                    CWWLib.AlertFilter filter = new CWWLib.AlertFilter();
                    filter.ConditionControlIndex = DBUtils.getDBInt32(rd, "af_conditionControlIndex", 0);
                    filter.ConditionControlSelectedIndex = DBUtils.getDBString(rd, "af_conditionControlSelectedIndex");
                    filter.Expression = DBUtils.getDBString(rd, "af_expression");
                    filter.FilterValue = DBUtils.getDBString(rd, "af_value");
                    filter.FullExpression = DBUtils.getDBString(rd, "af_expressionFull");
                    filter.LeftParens = DBUtils.getDBInt32(rd, "af_leftParens", 0);
                    filter.ProfileID = DBUtils.getDBString(rd, "af_profileID");
                    filter.RightParens = DBUtils.getDBInt32(rd, "af_rightParens", 0);
                    filter.RowID = DBUtils.getDBInt32(rd, "af_rowID", 0);
                    filter.RowOperatorIndex = DBUtils.getDBString(rd, "af_rowOperatorIndex");
                    filter.VariableIndex = DBUtils.getDBString(rd, "af_variableIndex");
                    aFilters.Add(filter);
                }
                return aFilters;
            }

        }

        public CWWLib.AlertFilter GetByProfileIDAndRowNumber(string profileID, int rowNumber)
        {
            string sql = "SELECT * FROM AlertFilter WHERE af_profileID = '" + EscapeSqlValue(profileID) + "' and af_rowID=" + rowNumber;

            CWWLib.AlertFilter filter = new CWWLib.AlertFilter();
            using (IDataReader rd = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (rd.Read())
                {
                    filter.ConditionControlIndex = DBUtils.getDBInt32(rd, "af_conditionControlIndex", 0);
                    filter.ConditionControlSelectedIndex = DBUtils.getDBString(rd, "af_conditionControlSelectedIndex");
                    filter.Expression = DBUtils.getDBString(rd, "af_expression");
                    filter.FilterValue = DBUtils.getDBString(rd, "af_value");
                    filter.FullExpression = DBUtils.getDBString(rd, "af_expressionFull");
                    filter.LeftParens = DBUtils.getDBInt32(rd, "af_leftParens", 0);
                    filter.ProfileID = DBUtils.getDBString(rd, "af_profileID");
                    filter.RightParens = DBUtils.getDBInt32(rd, "af_rightParens", 0);
                    filter.RowID = DBUtils.getDBInt32(rd, "af_rowID", 0);
                    filter.RowOperatorIndex = DBUtils.getDBString(rd, "af_rowOperatorIndex");
                    filter.VariableIndex = DBUtils.getDBString(rd, "af_variableIndex");
                    break;
                }
            }

            return filter;
        }

        public void UpdateAlertFilter(CWWLib.AlertFilter filter)
        {
            if (filter != null && filter.ProfileID != null && filter.RowID >= 0)
            {
                string sql = " update [AlertFilter] set ";
                sql += "af_conditionControlIndex=" + filter.ConditionControlIndex + ",";
                sql += "af_conditionControlSelectedIndex=" + ConverToDBFormat(filter.ConditionControlSelectedIndex) + ",";
                sql += "af_expression=" + ConverToDBFormat(filter.Expression) + ",";
                sql += "af_expressionFull=" + ConverToDBFormat(filter.FullExpression) + ",";
                sql += "af_leftParens=" + filter.LeftParens + ",";
                sql += "af_rightParens=" + filter.RightParens + ",";
                sql += "af_rowOperatorIndex=" + ConverToDBFormat(filter.RowOperatorIndex) + ",";
                sql += "af_variableIndex=" + ConverToDBFormat(filter.VariableIndex) + ",";
                sql += "af_value=" + ConverToDBFormat(filter.FilterValue);

                sql += " where af_rowID=" + filter.RowID;
                sql += " and af_profileID=" + ConverToDBFormat(filter.ProfileID);

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
            }
        }

        public void DeleteByProfileIDsNotInTheList(ICollection profileList)
        {
            if (profileList != null && profileList.Count > 0)
            {
                string whereSql = " [af_profileID]  not in ( ";
                foreach (string profileID in profileList)
                {
                    whereSql += ConverToDBFormat(profileID) + ",";
                }

                whereSql = whereSql.TrimEnd(new char[] { ',' });
                whereSql += ")";

                string deleteSql = "DELETE FROM [AlertFilter] where " + whereSql;

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteSql);
            }
        }

        public int DeleteByProfileIDAndRowNumber(string profileID, int rowNumber)
        {
            string deleteSql = "DELETE FROM [AlertFilter] where ( [af_profileID] =" + ConverToDBFormat(profileID) + " and [af_rowID]=" + rowNumber + " )";
            return XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteSql);
        }

        // Delete records which profileID is the profile and rowID > rowNumber
        public int DeleteByProfileIDAndRowNumberGreater(string profileID, int rowNumber)
        {
            string deleteSql = "DELETE FROM [AlertFilter] where ( [af_profileID] =" + ConverToDBFormat(profileID) + " and [af_rowID] > " + rowNumber + " )";
            return XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteSql);
        }

        // Delete the records by profileID
        public void DeleteByProfileID(string profileID)
        {
            string deleteSql = "DELETE FROM [AlertFilter] where ( [af_profileID] = '" + EscapeSqlValue(profileID) + "')";
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteSql);
        }

        // Selet all of the rows and construct the expression appened
        public string GetExpression(string profileID)
        {
            string expression = "";

            string sql = string.Format("select af_expressionFull from [AlertFilter] where af_profileID ='{0}' order by af_rowID", EscapeSqlValue(profileID));

            IDataReader rd = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
            while (rd.Read())
            {
                string value = this.getDBString(rd, "af_expressionFull");
                if (value != null && value != "")
                {
                    expression += value;
                }
            }

            rd.Close();

            return expression;
        }

        public string GetAlertFilterExpression(int profileID)
        {
            string expression = null;

            string sql = string.Format(@"select af_expressionFull from [AlertFilter] 
		                                        inner join groupNotifyProfiles on af_profileID = gnp_alertFilterGuid
		                                        where gnp_profileID = {0} order by [AlertFilter].af_rowID asc", profileID);

            IDataReader rd = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
            while (rd.Read())
            {
                string value = this.getDBString(rd, "af_expressionFull");
                if (value != null && value != "")
                {
                    expression += value;
                }
            }

            rd.Close();

            return expression;
        }

        public bool IsCompleteAlertFilterTrue(int PrinterID, int ProfileID)
        {
            string expression = this.GetAlertFilterExpression(ProfileID);

            // An expression whose parentheses do not pair would close the parentheses around it
            // below and escape the printer condition: it is not evaluated, as a missing one.
            if (expression == null || !AlertFilterBusiness.HasBalancedParentheses(expression))
            {
                return false;
            }

            string sql = string.Format("select pa_index from printerAlert where pa_printerID = {0} AND ( {1} )", PrinterID, expression);

            using (IDataReader rd = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                if (rd.Read())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Evaluate the current alert filters, clear the evaluations for the profile and printer
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="PrinterID"></param>
        public IDataReader GetCurrentAlertFilterEvaluations(int ProfileID,int PrinterID)
        {
            //remove the evaluations associated with this profile and printerid
            //  this will start the process over again.
            string sql = string.Format (
                "SELECT AlertFilterPrinter.AlertFilterID FROM [AlertFilterPrinter] INNER JOIN AlertFilter on AlertFilterPrinter.AlertFilterID = AlertFilter.AlertFilterID INNER JOIN groupNotifyProfiles on groupNotifyProfiles.gnp_alertFilterGuid = af_profileID WHERE gnp_profileID = {0} AND PrinterID = {1}", ProfileID,PrinterID);

            using (IDataReader rd = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (rd.Read())
                {
                    int sqlAlertFilterID = DBUtils.getDBInt32(rd, "AlertFilterID");

                    sql = string.Format("DELETE [AlertFilterPrinter] WHERE AlertFilterID = {0} AND PrinterID = {1}", sqlAlertFilterID, PrinterID);
                    XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);

                }
            }
        
            //find the alertfilters asociated with this profile and evaluate each of them
            sql = string.Format(
                @"select AlertFilterID from [AlertFilter] inner join groupNotifyProfiles on groupNotifyProfiles.gnp_alertFilterGuid = af_profileID where gnp_profileID = {0}", ProfileID);

            using (IDataReader rd = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (rd.Read())
                {
                    int sqlAlertFilterID = DBUtils.getDBInt32(rd, "AlertFilterID");
                    EvaluateCurrent(sqlAlertFilterID, PrinterID);
                }
            }
        
            
            //return the previously evaluated profiles.
            return GetPreviousAlertFilterEvaluations(ProfileID, PrinterID);


        }

        /// <summary>
        /// return a recordset containing all of the evaluations for the given ProfileID and PrinterID
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="PrinterID"></param>
        /// <returns></returns>
        public IDataReader GetPreviousAlertFilterEvaluations(int ProfileID, int PrinterID)
        {
            string sql = string.Format(
                "SELECT * FROM AlertFilterPrinter inner join AlertFilter on AlertFilterPrinter.AlertFilterID = AlertFilter.AlertFilterID inner join groupNotifyProfiles on groupNotifyProfiles.gnp_alertFilterGuid = af_profileID WHERE gnp_profileID = {0} AND PrinterID = {1}", ProfileID, PrinterID);

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);

        }
        

        /// <summary>
        /// Evaluate an alert filter using the previous snapshot 
        /// </summary>
        /// <param name="AlertFilterID"></param>
        /// <param name="PrinterID"></param>
        /// <returns>true if the alert filter evaluates true</returns>
        public bool EvaluatePrevious(int AlertFilterID, int PrinterID)
        {
            string sql = string.Format("SELECT af_expression FROM [AlertFilter] WHERE AlertFilterID = {0}", AlertFilterID);

            object afObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);

            if (afObj == null)
            { 
                //alert filter is not here...i'm thinking this is an error
                return false;
            }
            string alertFilterExpression = (string)afObj;
            sql = string.Format("SELECT COUNT(*) FROM printerAlertPrevious WHERE pa_printerID = {0} AND {1}",PrinterID,alertFilterExpression);

            afObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);
            
            if(afObj == null)
            {
                //alarm filter didn't return anything.  
                //possibilities include malformed expression or no printer alerts
                return false;
            }

            int evaluatesTo = ((int)afObj > 0) ? 1 : 0;

            //insert into the alertfilterprinter TABLE

            sql = string.Format(
                "SELECT AlertFilterID FROM AlertFilterPrinter WHERE AlertFilterID = {0} AND PrinterID = {1}", AlertFilterID, PrinterID);

            afObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);
            if (afObj == null)
            {
                sql = string.Format("INSERT INTO AlertFilterPrinter (AlertFilterID, PrinterID, EvaluatedTo) VALUES ({0}, {1}, {2})", AlertFilterID, PrinterID, evaluatesTo);
                afObj = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
            }
            else
            {
                sql = string.Format("UPDATE AlertFilterPrinter SET EvaluatedTo = {0} WHERE (AlertFilterID = {1} AND PrinterID = {2})", evaluatesTo, AlertFilterID, PrinterID);
                afObj = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
            }

            if (evaluatesTo != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Evaluate an alert filter using the current snapshot 
        /// </summary>
        /// <param name="AlertFilterID"></param>
        /// <param name="PrinterID"></param>
        /// <returns>none</returns>
        public void EvaluateCurrent(int AlertFilterID, int PrinterID)
        {
            string sql = string.Format("SELECT af_expression FROM [AlertFilter] WHERE AlertFilterID = {0}", AlertFilterID);

            object afObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);

            if (afObj == null)
            { 
                //alert filter is not here...i'm thinking this is an error
                return ;
            }
            string alertFilterExpression = (string)afObj;
            sql = string.Format("SELECT COUNT(*) FROM printerAlert WHERE pa_printerID = {0} AND {1}", PrinterID, alertFilterExpression);

            afObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);

            if (afObj == null)
            {
                //alarm filter didn't return anything.  
                //possibilities include malformed expression or no printer alerts
                return ;
            }

            int evaluatesTo = ((int)afObj > 0) ? 1 : 0;

            //insert into the alertfilterprinter TABLE

            sql = string.Format(
                "SELECT AlertFilterID FROM AlertFilterPrinter WHERE AlertFilterID = {0} AND PrinterID = {1}", AlertFilterID, PrinterID);

            afObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);
            if (afObj == null)
            {
                sql = string.Format("INSERT INTO AlertFilterPrinter (AlertFilterID, PrinterID, EvaluatedTo) VALUES ({0}, {1}, {2})", AlertFilterID, PrinterID, evaluatesTo);
                afObj = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
            }
            else
            {
                sql = string.Format("UPDATE AlertFilterPrinter SET EvaluatedTo = {0} WHERE (AlertFilterID = {1} AND PrinterID = {2})", evaluatesTo, AlertFilterID, PrinterID);
                afObj = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
            }

        }

        #endregion

        // Doubles single quotes so a value can sit inside a quoted SQL literal
        private static string EscapeSqlValue(object value)
        {
            string text = Convert.ToString(value);
            if (text == null)
            {
                return string.Empty;
            }
            return text.Replace("'", "''");
        }

    }

    #endregion
}
