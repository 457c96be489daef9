#region Using Directives

using System;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	#region ModelFilterBuilder

	///<summary>
	///Used to create a collection of SqlFilter objects  
	///This class is used to create a filter/predicate that can be passed to the DataProvider to query the underlying datasource.
	///</summary>
	[System.CLSCompliant(true)]
	public class ModelFilterBuilder : SqlFilterBuilder<ModelColumn>
	{	
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the <see cref="ModelFilterBuilder"/> class.
		/// </summary>
		/// <remarks>
		/// We don't use indexes for parameternames since names can't start with such and
		/// we don't want to mess with prefixes.
		/// </remarks>
		public ModelFilterBuilder() : base()
		{
		}
		
		/// <summary>
        /// Initializes a new instance of the <see cref="ModelFilterBuilder"/> class, ignoring case considerations if specified.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		public ModelFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelFilterBuilder"/> class,
        /// and then specifies if the filters are combined by AND or OR.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		/// <param name="useAnd">Constructs a WHERE clause where all filters have to match. If false, uses OR instead of AND. ANDs are evaluated before ORs.</param>
		public ModelFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion
	} // End Class

	#endregion	
	
	#region ModelParameterBuilder

	///<summary>
	///Used to create a collection of SqlParameter objects  
	///This class is used to create a filter/predicate that can be passed to the DataProvider to query the underlying datasource.
	///</summary>
	[System.CLSCompliant(true)]
	public class ModelParameterBuilder : ParameterizedSqlFilterBuilder<ModelColumn>
	{	
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the <see cref="ModelParameterBuilder"/> class.
		/// </summary>
		/// <remarks>
		/// We don't use indexes for parameternames since names can't start with such and
		/// we don't want to mess with prefixes.
		/// </remarks>
		public ModelParameterBuilder() : base()
		{
		}
		
		/// <summary>
        /// Initializes a new instance of the <see cref="ModelParameterBuilder"/> class, ignoring case considerations if specified.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		public ModelParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelParameterBuilder"/> class,
        /// and then specifies if the filters are combined by AND or OR.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		/// <param name="useAnd">Constructs a WHERE clause where all filters have to match. If false, uses OR instead of AND. ANDs are evaluated before ORs.</param>
		public ModelParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion
	} // End Class

	#endregion	
	
}
