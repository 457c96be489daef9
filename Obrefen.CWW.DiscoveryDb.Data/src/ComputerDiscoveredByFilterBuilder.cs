#region Using Directives

using System;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;


#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// Represents a Sql WHERE clause builder mapping into the database Stored Procedures and View
	///</summary>
	[CLSCompliant(true)]
	public class ComputerDiscoveredByFilterBuilder : SqlFilterBuilder<ComputerDiscoveredByColumn>
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ComputerDiscoveredByFilterBuilder class.
		/// </summary>
		public ComputerDiscoveredByFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the ComputerDiscoveredByFilterBuilder class with a value indicating whether to ignore string case.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		public ComputerDiscoveredByFilterBuilder(bool ignoreCase) : base(ignoreCase) { }		
		
		/// <summary>
		/// Initializes a new instance of the ComputerDiscoveredByFilterBuilder class with a value indicating whether to ignore string case and to use 'AND' statement.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		/// <param name="useAnd">true to use 'AND' statement; otherwise false to use 'OR'.</param>		
		public ComputerDiscoveredByFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	
	#region ComputerDiscoveredByParameterBuilder
	
	///<summary>
	/// Represents a Parameterized Sql Command Parameters mapping into the database Stored Procedures and View
	///</summary>
	[CLSCompliant(true)]
	public class ComputerDiscoveredByParameterBuilder : ParameterizedSqlFilterBuilder<ComputerDiscoveredByColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ComputerDiscoveredByParameterBuilder class.
		/// </summary>
		public ComputerDiscoveredByParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the ComputerDiscoveredByParameterBuilder class with a value indicating whether to ignore string case.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		public ComputerDiscoveredByParameterBuilder(bool ignoreCase) : base(ignoreCase) { }		
		
		/// <summary>
		/// Initializes a new instance of the ComputerDiscoveredByParameterBuilder class with a value indicating whether to ignore string case and to use 'AND' statement.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		/// <param name="useAnd">true to use 'AND' statement; otherwise false to use 'OR'.</param>		
		public ComputerDiscoveredByParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	#endregion
} // end namespace
