#region Using Directives
using System;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region AppRequestsFilterBuilder
	
	
	/// <summary>
	/// Represents a collection of <see cref="SqlFilter{T}"/> objects (ie: WHERE parameters)
	/// used to build up a WHERE clause that will be used to filter results
	/// from a query to the underlying datasource.
	/// </summary>
	[CLSCompliant(true)]
	public class AppRequestsFilterBuilder : SqlFilterBuilder<AppRequestsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AppRequestsFilterBuilder"/> class.
		/// </summary>
		public AppRequestsFilterBuilder() : base()
		{
		}

		/// <summary>
		/// 	Creates and returns an <see cref="AppRequestsFilterBuilder"/> which is functionally equivalent to
		///	a single <see cref="SqlFilter{T}"/> object. For advanced users only who want to do things
		///	such as advanced grouping using parentheses.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public AppRequestsFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppRequestsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public AppRequestsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	}
	#endregion
	
	#region AppRequestsParameterBuilder
	
	/// <summary>
	/// Represents a collection of <see cref="SqlParameter"/> objects (ie: WHERE parameters)
	/// used to build up a WHERE clause that will be used to filter results
	/// from a query to the underlying datasource.
	/// </summary>
	[CLSCompliant(true)]
	public class AppRequestsParameterBuilder : ParameterizedSqlFilterBuilder<AppRequestsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AppRequestsParameterBuilder"/> class.
		/// </summary>
		public AppRequestsParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Creates and returns a <see cref="AppRequestsParameterBuilder"/> which is functionally equivalent to
		///	a single <see cref="SqlParameter"/> object. For advanced users only who want to do things
		///	such as advanced grouping using parentheses.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public AppRequestsParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppRequestsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public AppRequestsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	}
	#endregion
}
