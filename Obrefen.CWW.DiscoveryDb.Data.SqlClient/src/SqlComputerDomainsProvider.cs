using System;
using System.ComponentModel;
using System.Data.SqlClient;
using MimeZo.Discovery.CommunicationProtocol.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// Represents a type used to perform CRUD operations on the <see cref="ComputerDomains"/> entity.
    /// This class inherits from the <see cref="ComputerDomainsProviderBase"/> class.
    /// </summary>
    [DataObject, CLSCompliant(true)]
    public class SqlComputerDomainsProvider : SqlComputerDomainsProviderBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlComputerDomainsProvider"/> class with
        /// the required parameters.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="useStoredProcedure">True to use stored procedures; otherwise False.</param>
        /// <param name="providerInvariantName">The provider invariant name.</param>
        public SqlComputerDomainsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName) { }

        #endregion
    }
}
