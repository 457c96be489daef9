using System;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// Represents a Filter Builder object for SQL Queries for the DiscoveredBy table.
	/// </summary>
	[CLSCompliant(true)]
	public  class DiscoveredByFilterBuilder : SqlFilterBuilder<DiscoveredByColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DiscoveredByFilterBuilder class.
		/// </summary>
		public DiscoveredByFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DiscoveredByFilterBuilder class for LIKE Searches
		/// </summary>
		/// <param name="ignoreCase">Ignore the case while searching</param>
		public DiscoveredByFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the DiscoveredByFilterBuilder class for LIKE Searches
		/// </summary>
		/// <param name="ignoreCase">Ignore the case while searching</param>
		/// <param name="useAnd">Use And clause to concatenate the expressions</param>
		public DiscoveredByFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	/// <summary>
	/// Represents a Parameterized Filter Builder object for SQL Queries for the DiscoveredBy table.
	/// </summary>
	[CLSCompliant(true)]
	public  class DiscoveredByParameterBuilder : ParameterizedSqlFilterBuilder<DiscoveredByColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DiscoveredByParameterBuilder class.
		/// </summary>
		public DiscoveredByParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DiscoveredByParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case</param>
		public DiscoveredByParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the DiscoveredByParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case</param>
		/// <param name="useAnd">Use And clause to concatenate the filter expressions</param>
		public DiscoveredByParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }		
		#endregion
	}
}
