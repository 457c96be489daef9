using System.Data;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for GroupFilterDB.
    /// </summary>
    public class GroupFilterDB : BaseDB, IGroupFilterDB
    {
        /// <summary>
        /// Set once in the constructor; every member below forwards to it, so a failed cast leaves
        /// the whole class unusable.
        /// </summary>
        private IGroupFilterDB devDB = null;

        #region Constructor(s)
        public GroupFilterDB(string Dsn)
            : base(Dsn)
        {
            devDB = CreateDatabaseObject(typeof(Sql.GroupFilterDB), typeof(SqlCe.GroupFilterDB), null) as IGroupFilterDB;
        }
        #endregion

        #region IGroupFilterDB Members

        /// <summary>
        /// Adds a filter row to a group.
        /// </summary>
        /// <param name="iGroupID"></param>
        /// <param name="iRowID"></param>
        /// <param name="strRowOperatorIndex"></param>
        /// <param name="iLeftParens"></param>
        /// <param name="strVariableIndex"></param>
        /// <param name="iConditionControlIndex"></param>
        /// <param name="strConditionControlSelectedIndex"></param>
        /// <param name="strValue"></param>
        /// <param name="iRightParens"></param>
        /// <returns></returns>
        public int addFilterRow(int iGroupID, int iRowID, string strRowOperatorIndex, int iLeftParens, string strVariableIndex, int iConditionControlIndex, string strConditionControlSelectedIndex, string strValue, int iRightParens)
        {
            // The row ID together with the group ID places the row within the group's filter; the
            // paren counts are stored as given, so balancing them is left to the caller.
            return devDB.addFilterRow(iGroupID, iRowID, strRowOperatorIndex, iLeftParens, strVariableIndex, iConditionControlIndex, strConditionControlSelectedIndex, strValue, iRightParens);
        }

        /// <summary>
        /// Deletes the filters of the group.
        /// </summary>
        /// <param name="intGroupID"></param>
        public void deleteByGroupID(int intGroupID)
        {
            devDB.deleteByGroupID(intGroupID);
        }

        /// <summary>
        /// Removes only the rows of the group that use the given custom column and leaves the other
        /// filter rows in place.
        /// </summary>
        public void deleteCustomColumnRowsByGroupID(int intGroupID, int intCustomColumn)
        {
            devDB.deleteCustomColumnRowsByGroupID(intGroupID, intCustomColumn);
        }

        /// <summary>
        /// Returns IDataReader to a list of Group Filters by variableIndex
        /// </summary>
        /// <param name="strVariableIndex"></param>
        /// <returns></returns>
        public IDataReader GetByVariableIndex(string strVariableIndex)
        {
            // The caller must dispose of the returned reader.
            return devDB.GetByVariableIndex(strVariableIndex);
        }

        /// <summary>
        /// Returns IDataReader to a list of Group Filters given the group.
        /// </summary>
        /// <param name="intGroupID"></param>
        /// <returns></returns>
        public IDataReader getFilterByGroupID(int intGroupID)
        {
            return devDB.getFilterByGroupID(intGroupID);
        }

        /// <summary>
        /// Matches on both the variable index and the value; the caller must dispose of the
        /// returned reader.
        /// </summary>
        public IDataReader GetGroupsUsingVariableAndValue(string gf_variableIndex, string gf_value)
        {
            return devDB.GetGroupsUsingVariableAndValue(gf_variableIndex, gf_value);
        }

        /// <summary>
        /// Retrieves all the group filter records by custom column id.
        /// </summary>
        /// <param name="intCustomColumn"></param>
        /// <returns></returns>
        public IDataReader getGroupsUtilizingCustomColumns(int intCustomColumn)
        {
            return devDB.getGroupsUtilizingCustomColumns(intCustomColumn);
        }
        /// <summary>
        /// Despite the "get" prefix, this returns a yes-or-no answer rather than data.
        /// </summary>
        public bool getQueueColumnReferencedByGroupID(int i32GroupID)
        {
            return devDB.getQueueColumnReferencedByGroupID(i32GroupID);
        }

        /// <summary>
        /// Returns if a particular group filter group has a filter that uses the specified language set
        /// </summary>
        /// <param name="iGroupID"></param>
        /// <param name="iPType"></param>
        /// <returns></returns>
        public bool IsPTypeInGrpFilterExpression(int iGroupID, int iPType)
        {
            return devDB.IsPTypeInGrpFilterExpression(iGroupID, iPType);
        }

        /// <summary>
        /// Returns true if we have filters associated with this grpID
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public bool GrpFilterExists(int groupID)
        {
            return devDB.GrpFilterExists(groupID);
        }

        /// <summary>
        /// For a given SQL where clause, test if its valid or not
        /// It is important only to know if an exception is not thrown.
        /// </summary>
        /// <param name="strWhereClause"></param>
        public void testSQLWhereClause(string strWhereClause)
        {
            // The where clause is passed on as raw SQL text; a failure shows up only as an
            // exception, and nothing is returned.
            devDB.testSQLWhereClause(strWhereClause);
        }

        public void UpdateValue(int intGroupID, int intRowID, string strValue)
        {
            // Only the value of an existing row is changed; the row is identified by group ID and
            // row ID together.
            devDB.UpdateValue(intGroupID, intRowID, strValue);
        }

        #endregion
    }
}
