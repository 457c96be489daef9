#region

using System;
using System.Data.Common;
using System.IO;
using System.Reflection;

#endregion

namespace MimeZo.Repository
{
    /// <summary>
    /// Derived classes get a data-access object of the same type name, from a namespace extended
    /// with a provider suffix and loaded from an assembly of that same name.
    /// </summary>
    public abstract class BaseDB
    {
        #region Private properties

        private readonly string m_dsn;

        #endregion

        // The provider kind is determined once and then reused
        private static DatabaseProviderKind DatabaseKind;

        public BaseDB()
        {
            m_dsn = DBConnection.DSN;
        }

        /// <summary>
        /// Example: ComputerDB in MimeZo.Repository with a Sql connection loads assembly
        /// MimeZo.Repository.Sql and creates MimeZo.Repository.Sql.ComputerDB, passing the
        /// DSN as its only constructor argument; the result must be castable to TYPE.
        /// </summary>
        protected TYPE GetDataAccessObject<TYPE>()
        {
            var constructorParams = new string[] {m_dsn};

            var thisType = GetType();

            // Assemble the provider name from the namespace, the provider kind and the type name
            var namespaceName = thisType.Namespace;
            var providerName = string.Empty;
            //get the db kind
            var dbKind = GetDatabaseProviderKind(constructorParams[0]);

            switch (dbKind)
            {
                case DatabaseProviderKind.Sql:
                    namespaceName += ".Sql";
                    break;
                case DatabaseProviderKind.SqlCe:
                    namespaceName += ".SqlCE";
                    break;
                default:
                   namespaceName = "Unknown";
                    break;
            }

            providerName = namespaceName + "." + thisType.Name;
            // Load the provider type from the specified assembly
            var providerType = Assembly.Load(namespaceName).GetType(providerName);

            // Construct an instance of the tool
            var providerParams = constructorParams;
            return (TYPE) Activator.CreateInstance(providerType, providerParams);
        }

        /// <summary>
        /// The kind is cached in a static field shared by all derived classes, so the first DSN
        /// that resolves decides it for every later call; while it stays None the string is parsed
        /// again on each call.
        /// </summary>
        protected DatabaseProviderKind GetDatabaseProviderKind(string dsn)
        {
            // Check connection properties
            if (DatabaseKind == DatabaseProviderKind.None)
            {
                var providerConnection = new DbConnectionStringBuilder();
                providerConnection.ConnectionString = dsn;

                // DbConnectionStringBuilder looks up keys without regard to case, so "SERVER" or
                // "data source" also match.
                if (providerConnection.ContainsKey("Data Source"))
                {
                    //is Sql Compact Edition
                    var fileExtension = Path.GetExtension(providerConnection["Data Source"].ToString());

                    // Compact Edition is treated as unknown; any other Data Source names a SQL Server
                    DatabaseKind = fileExtension.Equals(".sdf", StringComparison.InvariantCultureIgnoreCase) ? DatabaseProviderKind.None : DatabaseProviderKind.Sql;
                }
                else if (providerConnection.ContainsKey("server"))
                {
                    DatabaseKind = DatabaseProviderKind.Sql;
                }
            }

            return DatabaseKind;
        }

        protected enum DatabaseProviderKind
        {
            None,
            Sql,
            SqlCe
        }
    }
}
