#region Using Directives
using System;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region BroadcastSettingsFilterBuilder
	
	
	/// <summary>
	/// Represents a collection of <see cref="SqlFilter{T}"/> objects (ie: WHERE parameters)
	/// used to build up a WHERE clause that will be used to filter results
	/// from a query to the underlying datasource.
	/// </summary>
	[CLSCompliant(true)]
	public class BroadcastSettingsFilterBuilder : SqlFilterBuilder<BroadcastSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BroadcastSettingsFilterBuilder"/> class.
		/// </summary>
		public BroadcastSettingsFilterBuilder() : base()
		{
		}

		/// <summary>
		/// 	Creates and returns an <see cref="BroadcastSettingsFilterBuilder"/> which is functionally equivalent to
		///	a single <see cref="SqlFilter{T}"/> object. For advanced users only who want to do things
		///	such as advanced grouping using parentheses.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public BroadcastSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BroadcastSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public BroadcastSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	}
	#endregion
	
	#region BroadcastSettingsParameterBuilder
	
	/// <summary>
	/// Represents a collection of <see cref="SqlParameter"/> objects (ie: WHERE parameters)
	/// used to build up a WHERE clause that will be used to filter results
	/// from a query to the underlying datasource.
	/// </summary>
	[CLSCompliant(true)]
	public class BroadcastSettingsParameterBuilder : ParameterizedSqlFilterBuilder<BroadcastSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BroadcastSettingsParameterBuilder"/> class.
		/// </summary>
		public BroadcastSettingsParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Creates and returns a <see cref="BroadcastSettingsParameterBuilder"/> which is functionally equivalent to
		///	a single <see cref="SqlParameter"/> object. For advanced users only who want to do things
		///	such as advanced grouping using parentheses.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public BroadcastSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BroadcastSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public BroadcastSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	}
	#endregion
}
