/*
 * Writes the lines of a group's filter expression to the groupFilter table, one row per condition
 * line with its operator, parentheses, variable, condition and value. addFilterRow inserts a
 * single line, and deleteByGroupID clears every line of a group. Rewriting a filter therefore
 * means deleting the group's rows first and then adding each line again. All SQL goes through
 * XDADbHelper using the Dsn kept by BaseDB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Summary GroupFilterDB for CWWLibSQLCE.
    /// </summary>
    class GroupFilterDB : BaseDB, IGroupFilterDB
    {
        public GroupFilterDB(string Dsn) : base(Dsn)
        {
        }

        #region IGroupFilterDB Members

        /// <summary>
        /// The integer arguments are written straight into the statement text, while the four
        /// string arguments are bound as parameters, with each null replaced by an empty string.
        /// The method returns -1 whatever the insert does, so the return value can serve neither as
        /// a row ID nor as a success flag.
        /// </summary>
        public int addFilterRow(int iGroupID, int iRowID, string strRowOperatorIndex, int iLeftParens, string strVariableIndex, int iConditionControlIndex, string strConditionControlSelectedIndex, string strValue, int iRightParens)
		{
            // With iGroupID 5, iRowID 2, iLeftParens 1, iConditionControlIndex 3 and iRightParens
            // 0, the finished text ends in "values (5, 2, @RowOperatorIndex, 1, @VariableIndex, 3,
            // @ConditionControlSelectedIndex, @Value, 0)". The appended pieces must stay in the
            // column order listed here.
            string SQLCmd = "insert into [groupFilter] (gf_groupID, gf_rowID, gf_rowOperatorIndex, gf_leftParens, gf_variableIndex, gf_conditionControlIndex, gf_conditionControlSelectedIndex, gf_value, gf_rightParens) values";
            SQLCmd += " (";
            SQLCmd += iGroupID + ", ";
            SQLCmd += iRowID + ", ";
            SQLCmd += "@RowOperatorIndex, ";
            SQLCmd += iLeftParens + ", ";
            SQLCmd += "@VariableIndex, ";
            SQLCmd += iConditionControlIndex + ", ";
            SQLCmd += "@ConditionControlSelectedIndex, ";
            SQLCmd += "@Value, ";
            SQLCmd += iRightParens + "";
            SQLCmd += ")";


            XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, SQLCmd,
                new KeyValuePair<String, Object>("@RowOperatorIndex", strRowOperatorIndex ?? string.Empty),
                new KeyValuePair<String, Object>("@VariableIndex", strVariableIndex ?? string.Empty),
                new KeyValuePair<String, Object>("@ConditionControlSelectedIndex", strConditionControlSelectedIndex ?? string.Empty),
                new KeyValuePair<String, Object>("@Value", strValue ?? string.Empty));

            return -1;
		}

		/// <summary>
		/// Removes every filter row whose gf_groupID matches in one statement; for a group with no
		/// rows the statement changes nothing, and this code raises no error.
		/// </summary>
		public void deleteByGroupID(int intGroupID)
		{
            // clear out the group
            XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, "delete [groupFilter] where  [groupFilter].[gf_groupID] = " + intGroupID.ToString());
        }

        public void deleteCustomColumnRowsByGroupID(int intGroupID, int intCustomColumn)
		{
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetByVariableIndex(string strVariableIndex)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getFilterByGroupID(int intGroupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetGroupsUsingVariableAndValue(string gf_variableIndex, string gf_value)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public IDataReader getGroupsUtilizingCustomColumns(int intCustomColumn)
        {
            throw new Exception("The method or operation is not implemented.");
        }    

        public bool getQueueColumnReferencedByGroupID(int i32GroupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public bool IsPTypeInGrpFilterExpression(int iGroupID, int iPType)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public bool GrpFilterExists(int groupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void testSQLWhereClause(string strWhereClause)
        {
            throw new Exception("The method or operation is not implemented.");
        }

		public void UpdateValue(int intGroupID, int intRowID, string strValue)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
