#region Using Directives
using System;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	#region DeviceTypesFilterBuilder
	/// <summary>
	///	This class is a Custom Filter Builder, used to build a sql where clause
	///	using the specified sql filters. 
	/// </summary>
	[CLSCompliant(true)]
	public class DeviceTypesFilterBuilder : SqlFilterBuilder<DeviceTypesColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesFilterBuilder"/> class.
		/// </summary>
		public DeviceTypesFilterBuilder() : base() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		public DeviceTypesFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		/// <param name="useAnd">Indicates whether the new filter should be joined with an If false, the new filter is joined with an <see cref="SqlUtil.AND" />.</param>
		public DeviceTypesFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion

	#region DeviceTypesParameterBuilder
	/// <summary>
	///	This class is a Custom Parameter Builder, used to build a sql where clause and parameters
	///	using the specified sql filters and parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class DeviceTypesParameterBuilder : ParameterizedSqlFilterBuilder<DeviceTypesColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesParameterBuilder"/> class.
		/// </summary>
		public DeviceTypesParameterBuilder() : base() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		public DeviceTypesParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Filter should ignore case.</param>
		/// <param name="useAnd">Indicates whether the new filter should be joined with an If false, the new filter is joined with an <see cref="SqlUtil.AND" />.</param>
		public DeviceTypesParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
} // end namespace
