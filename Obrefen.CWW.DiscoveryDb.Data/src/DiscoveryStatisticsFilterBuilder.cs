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
	public class DiscoveryStatisticsFilterBuilder : SqlFilterBuilder<DiscoveryStatisticsColumn>
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsFilterBuilder class.
		/// </summary>
		public DiscoveryStatisticsFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsFilterBuilder class with a value indicating whether to ignore string case.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		public DiscoveryStatisticsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }		
		
		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsFilterBuilder class with a value indicating whether to ignore string case and to use 'AND' statement.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		/// <param name="useAnd">true to use 'AND' statement; otherwise false to use 'OR'.</param>		
		public DiscoveryStatisticsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	
	#region DiscoveryStatisticsParameterBuilder
	
	///<summary>
	/// Represents a Parameterized Sql Command Parameters mapping into the database Stored Procedures and View
	///</summary>
	[CLSCompliant(true)]
	public class DiscoveryStatisticsParameterBuilder : ParameterizedSqlFilterBuilder<DiscoveryStatisticsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsParameterBuilder class.
		/// </summary>
		public DiscoveryStatisticsParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsParameterBuilder class with a value indicating whether to ignore string case.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		public DiscoveryStatisticsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }		
		
		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsParameterBuilder class with a value indicating whether to ignore string case and to use 'AND' statement.
		/// </summary>
		/// <param name="ignoreCase">true to ignore string case; otherwise false.</param>
		/// <param name="useAnd">true to use 'AND' statement; otherwise false to use 'OR'.</param>		
		public DiscoveryStatisticsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	#endregion
} // end namespace
