// Stand-in for Enterprise Library's Data Access block: SqlCeDatabase, the Database for SQL Server
// Compact. Compact keeps one shared connection per database open so the file stays loaded; result
// sets (updatable, scrollable cursors) run on that connection.
using System;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlCe
{
    public class SqlCeDatabase : Database
    {
        private SqlCeConnection sharedConnection;

        public SqlCeDatabase(string connectionString)
            : base(connectionString, SqlCeProviderFactory.Instance)
        {
        }

        public override string BuildParameterName(string name)
        {
            if (string.IsNullOrEmpty(name) || name[0] == '@')
                return name;
            return "@" + name;
        }

        private SqlCeConnection SharedConnection
        {
            get
            {
                if (sharedConnection == null)
                {
                    sharedConnection = (SqlCeConnection)CreateConnection();
                    sharedConnection.Open();
                }
                return sharedConnection;
            }
        }

        /// <summary>Closes the connection kept open for this database.</summary>
        public void CloseSharedConnection()
        {
            if (sharedConnection != null)
            {
                sharedConnection.Dispose();
                sharedConnection = null;
            }
        }

        /// <summary>Runs the command as a cursor over its rows, on the shared connection.</summary>
        public SqlCeResultSet ExecuteResultSet(DbCommand command, ResultSetOptions options, params DbParameter[] parameters)
        {
            SqlCeCommand ceCommand = PrepareResultSetCommand(command, parameters);
            ceCommand.Connection = SharedConnection;
            return ceCommand.ExecuteResultSet(options);
        }

        /// <summary>Runs the command as a cursor over its rows, inside the given transaction and on its connection.</summary>
        public SqlCeResultSet ExecuteResultSet(DbCommand command, DbTransaction transaction, ResultSetOptions options, params DbParameter[] parameters)
        {
            SqlCeCommand ceCommand = PrepareResultSetCommand(command, parameters);
            ceCommand.Connection = (SqlCeConnection)transaction.Connection;
            ceCommand.Transaction = transaction;
            return ceCommand.ExecuteResultSet(options);
        }

        private static SqlCeCommand PrepareResultSetCommand(DbCommand command, DbParameter[] parameters)
        {
            SqlCeCommand ceCommand = command as SqlCeCommand;
            if (ceCommand == null)
                throw new ArgumentException("The command is not a SQL Server Compact command.", "command");
            if (parameters != null)
            {
                foreach (DbParameter parameter in parameters)
                    ceCommand.Parameters.Add(parameter);
            }
            return ceCommand;
        }

        public SqlCeResultSet ExecuteResultSet(DbCommand command, params DbParameter[] parameters)
        {
            return ExecuteResultSet(command, ResultSetOptions.None, parameters);
        }
    }
}
