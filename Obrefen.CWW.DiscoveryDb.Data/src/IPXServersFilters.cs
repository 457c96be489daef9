namespace Obrefen.CWW.DiscoveryDb.Data.Bases {
    #region Using Directives
    
    using Obrefen.CWW.DiscoveryDb.Entities;
    
    using System;
    using System.Data.SqlClient;

    #endregion

    /// <summary>
	/// Represents a DataSource specific filter 
	/// </summary>
    [CLSCompliant(true)]
    public class IPXServersFilterBuilder : SqlFilterBuilder<IPXServersColumn> {
        /// <summary>
        /// Initializes a new instance of the IPXServersFilterBuilder class.
        /// </summary>
        public IPXServersFilterBuilder() : base() { }

        /// <summary>
        /// Initializes a new instance of the IPXServersFilterBuilder class.
        /// </summary>
        /// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
        public IPXServersFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>
        /// Initializes a new instance of the IPXServersFilterBuilder class.
        /// </summary>
        /// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
        /// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
        public IPXServersFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
    }
    
    /// <summary>
	/// Represents a nameless SP parameter filter builder
	/// </summary>
    [CLSCompliant(true)]
    public class IPXServersParameterBuilder : ParameterizedSqlFilterBuilder<IPXServersColumn> {
        /// <summary>
        /// Initializes a new instance of the IPXServersParameterBuilder class.
        /// </summary>
        public IPXServersParameterBuilder() : base() { }

        /// <summary>
        /// Initializes a new instance of the IPXServersParameterBuilder class.
        /// </summary>
        /// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
        public IPXServersParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>
        /// Initializes a new instance of the IPXServersParameterBuilder class.
        /// </summary>
        /// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
        /// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
        public IPXServersParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
    }
}
