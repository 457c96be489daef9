using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Obrefen.DotNetServiced;
using XDADbHelper = Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// DomainGroupDB
    /// </summary>
    public class DomainGroupsDB : BaseDB, IDomainGroupsDB
    {
        #region CONSTRUCTORS
        public DomainGroupsDB(string Dsn)
            : base(Dsn)
        {

        }
        #endregion
        #region PUBLIC Methods
        
        
        /// <summary>
        /// Run this before any TempTableInsert. If ADUserTemp exists its rows are deleted,
        /// otherwise the table is created, so each run starts empty. The sys.objects check is SQL
        /// Server syntax.
        /// </summary>
        public void TempTableCreate()
        {
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ADUserTemp]') AND type in (N'U'))");
            sqlCmd.Append(" BEGIN ");
            sqlCmd.Append("DELETE FROM [dbo].[ADUserTemp]");
            sqlCmd.Append(" END ");
            sqlCmd.Append(" ELSE ");
            sqlCmd.Append(" BEGIN ");
            sqlCmd.Append("CREATE TABLE [dbo].[ADUserTemp] (userName NVARCHAR(150), groupID INT);");
            sqlCmd.Append(" END ");
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlCmd.ToString());
        }
        
        public void TempTableInsert(string user, int id)
        {
            StringBuilder sqlCmd = new StringBuilder();
            // Null becomes an empty name, and each quote is doubled so O'Brien is sent as
            // 'O''Brien' inside the literal.
            string safeUser = (user ?? string.Empty).Replace("'", "''");
            sqlCmd.AppendFormat("insert into [dbo].[ADUserTemp] values ('{0}', {1});", safeUser, id);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlCmd.ToString());
        }
        
        /// <summary>
        /// Runs one INSERT per name; a null list throws on the foreach, and an empty list inserts
        /// nothing.
        /// </summary>
        public void TempTableInsert(IList<string> list, int id)
        {
            foreach (string s in list)
            {
                this.TempTableInsert(s, id);
            }
        }

        /// <summary>
        /// Reads back the names that TempTableInsert stored under this group id; the id is an int,
        /// so concatenating it adds only digits.
        /// </summary>
        public IList<string> GetAssignedDomainGroupUserNamesNew(int customerDroupID)
        {
            string sqlCmd = "select userName from [dbo].[ADUserTemp] where groupID=" + customerDroupID;
            IList<string> users = new List<string>();

            using (IDataReader dReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlCmd))
            {
                while (dReader.Read())
                {
                    // NULL names are skipped, so the list can hold fewer entries than there are
                    // rows; it is empty, not null, when nothing matches.
                    if (!Convert.IsDBNull(dReader["userName"]))
                    {
                        users.Add((string)dReader["userName"]);
                    }
                }
            }
            return users;
        }

        #endregion
    }
}
