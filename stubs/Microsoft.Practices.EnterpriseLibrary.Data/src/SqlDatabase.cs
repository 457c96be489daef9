// Stand-in for Enterprise Library's Data Access block: SqlDatabase, the Database for SQL Server
// over System.Data.SqlClient (parameters take a leading @).
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }

        public override string BuildParameterName(string name)
        {
            if (string.IsNullOrEmpty(name) || name[0] == '@')
                return name;
            return "@" + name;
        }
    }
}
