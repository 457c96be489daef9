#region

using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
    /// <summary>
    ///     Provides the SqlFilterBuilder object for the 'ModelCapabilityData' table.
    /// </summary>
    /// <remarks>
    ///     Allows for querying the DataSource based on stongly typed filters.
    /// </remarks>
    [CLSCompliant(true)]
    public class ModelCapabilityDataFilterBuilder : SqlFilterBuilder<ModelCapabilityDataColumn>
    {
        #region Constructors

        /// <summary>
        ///     Create a new <see cref="ModelCapabilityDataFilterBuilder" /> instance.
        /// </summary>
        public ModelCapabilityDataFilterBuilder()
            : base()
        {
        }

        /// <summary>
        ///     Create a new <see cref="ModelCapabilityDataFilterBuilder" /> instance.
        /// </summary>
        /// <param name="ignoreCase">
        ///     The ignore case flag - set to <c>true</c> for case insensitive comparisons.
        /// </param>
        public ModelCapabilityDataFilterBuilder(bool ignoreCase)
            : base(ignoreCase)
        {
        }

        /// <summary>
        ///     Create a new <see cref="ModelCapabilityDataFilterBuilder" /> instance.
        /// </summary>
        /// <param name="ignoreCase">
        ///     The ignore case flag - set to <c>true</c> for case insensitive comparisons.
        /// </param>
        /// <param name="useAnd">
        ///     The use and flag - set to <c>true</c> to create filters using AND statements otherwise false to use OR statements.
        /// </param>
        public ModelCapabilityDataFilterBuilder(bool ignoreCase, bool useAnd)
            : base(ignoreCase, useAnd)
        {
        }

        #endregion
    }
}
