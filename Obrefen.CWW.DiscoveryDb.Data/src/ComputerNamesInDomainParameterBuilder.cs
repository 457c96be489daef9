namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	/// <summary>
	/// This class is used to efficiently construct sql where clauses (component logic for "Where" clauses)
	/// when using the ADO.NET sql provider with a combination of filter statements.
	/// This class inherits most of its functionality from the base class <see cref="ParameterizedSqlFilterBuilder"/> 
	/// and adds a couple of methods that makes it type safe when using the strongly-typed columns enumerations. 
	/// Use an instance of this class instead of the standard System.Data.SqlClient.SqlParameter class. 
	/// </summary>
	[System.CLSCompliant(true)]
	public class ComputerNamesInDomainParameterBuilder : ParameterizedSqlFilterBuilder<Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomainColumn>
	{		
		/// <summary>
		///  Initializes a new instance of the <see cref="ComputerNamesInDomainParameterBuilder"/> class.
		/// </summary>
		public ComputerNamesInDomainParameterBuilder() : base() {}
	
		/// <summary>
		///  Initializes a new instance of the <see cref="ComputerNamesInDomainParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> if true , comparisons are case insensitive, use false to override the default Obrefen.CWW.DiscoveryDb.Data.SqlClient.DynamicSqlRepository.IgnoreCase setting.</param>
		public ComputerNamesInDomainParameterBuilder(bool ignoreCase) : base(ignoreCase) {}
		
		/// <summary>
		///  Initializes a new instance of the <see cref="ComputerNamesInDomainParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> if true , comparisons are case insensitive, use false to override the default Obrefen.CWW.DiscoveryDb.Data.SqlClient.DynamicSqlRepository.IgnoreCase setting.</param>
		/// <param name="useAnd"> if true , conjunction sql operator will be AND otherwise OR.</param>
		public ComputerNamesInDomainParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
	}
}
