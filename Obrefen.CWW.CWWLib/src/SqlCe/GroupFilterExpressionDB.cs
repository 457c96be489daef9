using System;
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Summary GroupFilterExpressionDB for CWWLibSQLCE.
    /// </summary>
    class GroupFilterExpressionDB : BaseDB, IGroupFilterExpressionDB
    {
        public GroupFilterExpressionDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
		/// Splits an arbitrary length string into a certain number of arrays
		/// </summary>
		/// <param name="s">The string to split</param>
		/// <param name="count">The number of arrays to split the string into</param>
		/// <returns>An array list...</returns>
		private ArrayList SplitString(String s, int count)
        {
            ArrayList a = new ArrayList();

            if (s.Length < count)
            {
                a.Add(s);
            }
            else
            {
                a.Add(s.Substring(0, count));
                a.AddRange(SplitString(s.Substring(count), count));
            }

            return a;
        }

        /// <summary>
        /// Gets the filter expression of a group
        /// </summary>
        /// <param name="groupID">group id</param>
        /// <returns>the filter expression in parentheses</returns>
        public string Get(int groupID)
        {
            string strFilter = "";

            using (IDataReader reader = XDADbHelper.ExecuteReader(base.Dsn, CommandType.Text, "select gfe_expression from groupFilterExpression where gfe_groupID = " + groupID.ToString()))
            {
                while (reader.Read())
                {
                    strFilter += reader["gfe_expression"].ToString();
                }
                strFilter = "(" + strFilter + ")";
            }

            return strFilter;

        }

        /// <summary>
        /// Replaces the filter expression of a group
        /// </summary>
        /// <param name="groupID">group id</param>
        /// <param name="filterExpression">filter expression</param>
        public void Update(int groupID, string filterExpression)
        {
            string[] resultSlices = new string[4];
            SplitString(filterExpression, 3998).CopyTo(resultSlices);

            XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, "delete [groupFilterExpression] where gfe_groupID = " + groupID.ToString());
            for (int i = 0; i < 4; i++)
            {
                if ((resultSlices[i] != null) && resultSlices[i].Length > 0)
                {
                    XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, "INSERT [groupFilterExpression] VALUES (" + groupID.ToString() + ", '" + resultSlices[i].Replace("'", "''") + "')");
                }
            }
        }
    }
}
