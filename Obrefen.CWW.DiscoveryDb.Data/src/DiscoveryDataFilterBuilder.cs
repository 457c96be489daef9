namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region DiscoveryDataFilterBuilder

	/// <summary>
	/// Provides an object that builds a Filter. Collection of TextSearch objects that make up a Filter.
	/// </summary>
	/// <remarks>
	/// Use this class to easily build a collection of <see cref="IFilterParameter"/> objects that represent
	/// a SQL WHERE clause. Use the different methods to add a filter to this collection.
	/// You can cast this a List of IFilterParameter objects.
	/// </remarks>
	/// <example>
	/// Instaniate a DiscoveryDataFilterBuilder class and add filters:
	/// <code>
	/// 	DiscoveryDataFilterBuilder filter = new DiscoveryDataFilterBuilder();
	///		filter.AppendEquals(DiscoveryDataColumn.FirstName, "John");
	///		filter.AppendOr();
	///		filter.AppendEquals(DiscoveryDataColumn.FirstName, "Jane");
	///		filter.AppendAnd();
	///		filter.AppendEquals(DiscoveryDataColumn.LastName, "Doe");
	/// </code>
	/// 
	/// Creates a WHERE clause:
	/// 	(FirstName = 'John' OR FirstName = 'Jane') AND LastName = 'Doe'
	/// </example>
	[System.CLSCompliant(true)]
	public class DiscoveryDataFilterBuilder : SqlFilterBuilder<Entities.DiscoveryDataColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataFilterBuilder"/> class.
		/// </summary>
		public DiscoveryDataFilterBuilder() : base(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DiscoveryDataFilterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DiscoveryDataFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}		
	}
	#endregion
	
	#region DiscoveryDataParameterBuilder

	/// <summary>
	/// Provides an object that builds parameterized Filter.
	/// </summary>
	/// <remarks>
	/// Use this class to easily build a collection of <see cref="IFilterParameter"/> objects that represent
	/// a SQL WHERE clause which is parameterized. Use the different methods to add a filter to this collection.
	/// You can cast this a List of IFilterParameter objects.
	/// </remarks>
	/// <example>
	/// Instaniate a DiscoveryDataParameterBuilder class and add filters:
	/// <code>
	/// 	DiscoveryDataParameterBuilder filter = new DiscoveryDataParameterBuilder();
	///		filter.AppendEquals(DiscoveryDataColumn.FirstName, "John");
	///		filter.AppendOr();
	///		filter.AppendEquals(DiscoveryDataColumn.FirstName, "Jane");
	///		filter.AppendAnd();
	///		filter.AppendEquals(DiscoveryDataColumn.LastName, "Doe");
	/// </code>
	/// 
	/// Creates a WHERE clause:
	/// 	(FirstName = @FirstName OR FirstName = @FirstName1) AND LastName = @LastName
	/// </example>
	[System.CLSCompliant(true)]
	public class DiscoveryDataParameterBuilder : ParameterizedSqlFilterBuilder<Entities.DiscoveryDataColumn>
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataParameterBuilder"/> class.
		/// </summary>
		public DiscoveryDataParameterBuilder() : base(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DiscoveryDataParameterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DiscoveryDataParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
	}
	#endregion
}
