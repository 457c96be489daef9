#region Using Directives

using System;
using System.Data.SqlClient;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	///	This class is a Custom Filter Builder that is used to build a sql where clause
	///	using the specified filters.
	/// </summary>
	[CLSCompliant(true)]
	public class MethodSettingsFilterBuilder : SqlFilterBuilder<Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsFilterBuilder"/> class.
		/// </summary>
		public MethodSettingsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Case Filter should be ignored.</param>
		public MethodSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Case Filter should be ignored.</param>
		/// <param name="useAnd">Indicates whether the new filter should be joined with an If false, the new filter is joined with an <see cref="SqlUtil.AND" />.</param>
		public MethodSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }


		#endregion
	} // End Class


	/// <summary>
	///	This class is a Custom Filter Builder that is used to build a sql where clause
	///	using the specified filters with parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class MethodSettingsParameterBuilder : ParameterizedSqlFilterBuilder<Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsParameterBuilder"/> class.
		/// </summary>
		public MethodSettingsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Case Filter should be ignored.</param>
		public MethodSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether the Case Filter should be ignored.</param>
		/// <param name="useAnd">Indicates whether the new filter should be joined with an If false, the new filter is joined with an <see cref="SqlUtil.AND" />.</param>
		public MethodSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	} // End Class

} // end namespace
