using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.logger;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Interface for accessing the group filters.
    /// </summary>
    internal interface IGroupFilterDB
    {


        /// <summary>
        /// Each row adds one clause to the filter, with its operator, parentheses, variable,
        /// condition and value; the open and close parentheses must balance across the group's
        /// rows.
        /// </summary>
        int addFilterRow(int iGroupID, int iRowID, string strRowOperatorIndex, int iLeftParens,
                                         string strVariableIndex, int iConditionControlIndex,
                                         string strConditionControlSelectedIndex, string strValue,
                                         int iRightParens);


        /// <summary>
        /// Removes all filter rows of the group.
        /// </summary>
        void deleteByGroupID(int intGroupID);

        /// <summary>
        /// Deletes only rows for the given group relevant to the given custom column search
        /// </summary>
        /// <param name="intGroupID"></param>
        /// <param name="intCustomColumn"></param>
        void deleteCustomColumnRowsByGroupID(int intGroupID, int intCustomColumn);


        /// <summary>
        /// The caller owns every reader returned below.
        /// </summary>
        IDataReader GetByVariableIndex(string strVariableIndex);
        /// <summary>
        /// Returns the filter rows of one group.
        /// </summary>
        IDataReader getFilterByGroupID(int intGroupID);
        /// <summary>
        /// Finds the groups whose filter uses the given variable index and value.
        /// </summary>
        IDataReader GetGroupsUsingVariableAndValue(string gf_variableIndex, string gf_value);

        /// <summary>
        /// Finds the groups whose filter refers to the custom column.
        /// </summary>
        IDataReader getGroupsUtilizingCustomColumns(int intCustomColumn);

        /// <summary>
        /// True when the group's filter refers to the queue column.
        /// </summary>
        bool getQueueColumnReferencedByGroupID(int i32GroupID);

        /// <summary>
        /// True when the printer type appears in the group's filter expression.
        /// </summary>
        bool IsPTypeInGrpFilterExpression(int iGroupID, int iPType);
        /// <summary>
        /// True when the group has any filter row.
        /// </summary>
        bool GrpFilterExists(int groupID);
        /// <summary>
        /// Runs the clause to see that it is valid; it returns nothing, so a bad clause can only
        /// show up as an exception.
        /// </summary>
        void testSQLWhereClause(string strWhereClause);
        /// <summary>
        /// A row is named by group ID and row ID together.
        /// </summary>
        void UpdateValue(int intGroupID, int intRowID, string strValue);
    }
}
