#region Using Directives

using System;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	#region NonCompliantPrinterSysObjectIDsFilterBuilder

	///<summary>
	///Used to create a collection of SqlFilter objects  
	///This class is used to create a filter/predicate that can be passed to the DataProvider to query the underlying datasource.
	///</summary>
	[System.CLSCompliant(true)]
	public class NonCompliantPrinterSysObjectIDsFilterBuilder : SqlFilterBuilder<NonCompliantPrinterSysObjectIDsColumn>
	{	
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsFilterBuilder"/> class.
		/// </summary>
		public NonCompliantPrinterSysObjectIDsFilterBuilder() : base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsFilterBuilder"/> class, ignoring case considerations if specified.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		public NonCompliantPrinterSysObjectIDsFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsFilterBuilder"/> class,
		/// and then specifies if the filters are combined by AND or OR.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		/// <param name="useAnd">Constructs a WHERE clause where all filters have to match. If false, uses OR instead of AND. ANDs are evaluated before ORs.</param>
		public NonCompliantPrinterSysObjectIDsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion
	} // End Class

	#endregion	
	
	#region NonCompliantPrinterSysObjectIDsParameterBuilder

	///<summary>
	///Used to create a collection of SqlParameter objects  
	///This class is used to create a filter/predicate that can be passed to the DataProvider to query the underlying datasource.
	///</summary>
	[System.CLSCompliant(true)]
	public class NonCompliantPrinterSysObjectIDsParameterBuilder : ParameterizedSqlFilterBuilder<NonCompliantPrinterSysObjectIDsColumn>
	{	
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsParameterBuilder"/> class.
		/// </summary>
		public NonCompliantPrinterSysObjectIDsParameterBuilder() : base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsParameterBuilder"/> class, ignoring case considerations if specified.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		public NonCompliantPrinterSysObjectIDsParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsParameterBuilder"/> class,
		/// and then specifies if the filters are combined by AND or OR.
		/// </summary>
		/// <param name="ignoreCase">True to ignore case; false to honor case</param>
		/// <param name="useAnd">Constructs a WHERE clause where all filters have to match. If false, uses OR instead of AND. ANDs are evaluated before ORs.</param>
		public NonCompliantPrinterSysObjectIDsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		#endregion
	} // End Class

	#endregion	
	
}
