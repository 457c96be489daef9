#region Using Directives
using System;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	#region CommunityStringsFilterBuilder
	/// <summary>
	///	This class is a Custom Filter Builder, used to build a sql where clause
	///	using the specified sql filters. 
	/// </summary>
	[CLSCompliant(true)]
	public class CommunityStringsFilterBuilder : SqlFilterBuilder<CommunityStringsColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CommunityStringsFilterBuilder"/> class.
		/// </summary>
		public CommunityStringsFilterBuilder() : base() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="CommunityStringsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		public CommunityStringsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="CommunityStringsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		/// <param name="useAnd">Indicates whether the new filter should be joined with an If false, the new filter is joined with an <see cref="SqlUtil.AND" />.</param>
		public CommunityStringsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion

	#region CommunityStringsParameterBuilder
	/// <summary>
	///	This class is a Custom Parameter Builder, used to build a sql where clause and parameters
	///	using the specified sql filters and parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class CommunityStringsParameterBuilder : ParameterizedSqlFilterBuilder<CommunityStringsColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CommunityStringsParameterBuilder"/> class.
		/// </summary>
		public CommunityStringsParameterBuilder() : base() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="CommunityStringsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		public CommunityStringsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="CommunityStringsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		/// <param name="useAnd">Indicates whether the new filter should be joined with an If false, the new filter is joined with an <see cref="SqlUtil.AND" />.</param>
		public CommunityStringsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
} // end namespace
