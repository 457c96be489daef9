using System;
using Obrefen.CWW.DiscoveryDb.Entities;

#region DiscoveryDb.Data.Bases namespace
/// <summary>
/// This namespace holds all Business Data Access tier of the application, encapsulating all database related operations.
/// </summary>
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region DiscoveryComputersFilterBuilder
	
	///<summary>
	///This class enables this provider to build query filters using multiple filter expressions.
	///</summary>
	
	[CLSCompliant(true)]
	public class DiscoveryComputersFilterBuilder : SqlFilterBuilder<DiscoveryComputersColumn>
	{
		#region Constructors
		///<summary>
		///Initializes a new instance of the <see cref="DiscoveryComputersFilterBuilder"/> class.
		///</summary>
		public DiscoveryComputersFilterBuilder() : base() { }

		///<summary>
		///Initializes a new instance of the <see cref="DiscoveryComputersFilterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">if an string operation should be case insensitive.</param>
		public DiscoveryComputersFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        ///<summary>
		///Initializes a new instance of the <see cref="DiscoveryComputersFilterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">if an string operation should be case insensitive.</param>
		///<param name="useAnd">if filter operation should be joined with AND or OR operator.</param>
		public DiscoveryComputersFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion

	#region DiscoveryComputersParameterBuilder

	///<summary>
	///This class enables this provider to build query filters and put values dynamically using SqlParameters.
	///</summary>
	[CLSCompliant(true)]
	public class DiscoveryComputersParameterBuilder : ParameterizedSqlFilterBuilder<DiscoveryComputersColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the <see cref="DiscoveryComputersParameterBuilder"/> class.
		///</summary>
		public DiscoveryComputersParameterBuilder() : base() { }

		///<summary>
		///Initializes a new instance of the <see cref="DiscoveryComputersParameterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">If the string operation should be case insensitive.</param>
		public DiscoveryComputersParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		///Initializes a new instance of the <see cref="DiscoveryComputersParameterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">If the string operation should be case insensitive.</param>
		///<param name="useAnd">If the filter operation should be joined with AND or OR operator.</param>
		public DiscoveryComputersParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion
}
#endregion
