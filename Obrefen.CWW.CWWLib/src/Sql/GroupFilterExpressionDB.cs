using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Stores a group's filter expression split across four columns, and joins it back together on
    /// read.
    /// </summary>
    internal class GroupFilterExpressionDB : BaseDB, IGroupFilterExpressionDB
    {
        public GroupFilterExpressionDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// The expression must produce at most four pieces. With 3998 characters per piece it must
        /// be shorter than 15992 characters, or CopyTo throws. Example: 9000 characters gives
        /// pieces of 3998, 3998 and 1004, and the fourth slot stays null.
        /// </summary>
        public void Update(int groupID, string filterExpression)
        {
            string[] strings = new string[4];
            SplitString(filterExpression, 3998).CopyTo(strings);
            
            SqlParameter sqlGroupID = new SqlParameter("@gfe_groupID", groupID);
            SqlParameter sqlExpr1 = new SqlParameter("@gfe_expr1", strings[0]);
            SqlParameter sqlExpr2 = new SqlParameter("@gfe_expr2", strings[1]);
            SqlParameter sqlExpr3 = new SqlParameter("@gfe_expr3", strings[2]);
            SqlParameter sqlExpr4 = new SqlParameter("@gfe_expr4", strings[3]);

            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure
                , "groupFilterExpression_Update", new SqlParameter[] { sqlGroupID, sqlExpr1, sqlExpr2, sqlExpr3, sqlExpr4 });
        }

        /// <summary>
        /// Cuts the string into pieces of length count. An exact multiple adds a trailing empty
        /// piece: 7996 characters gives 3998, 3998 and "". A null s throws.
        /// </summary>
        private ArrayList SplitString(string s, int count)
        {
            ArrayList SplitStrings = new ArrayList();
            if (s.Length < count)
                SplitStrings.Add(s);
            else
            {
                SplitStrings.Add(s.Substring(0, count));
                SplitStrings.AddRange(SplitString(s.Substring(count), count));
            }
            return SplitStrings;
        }

        /// <summary>
        /// Appends the first column of every row in the order the reader returns them. No rows
        /// gives an empty string.
        /// </summary>
        public string Get(int groupID)
        {
            StringBuilder retValue = new StringBuilder();
            SqlParameter sqlGroupID = new SqlParameter("@gfe_groupID", groupID);
            using (SqlDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure
                , "groupFilterExpression_Get", new SqlParameter[] {sqlGroupID}))
            {
                while (dr.Read())
                {
                    retValue.Append(dr.GetValue(0).ToString());
                }
            }
            return retValue.ToString();
        }
    }
}
