using System;
using Obrefen.CWW.DiscoveryDb.Entities;

#region DiscoveryDb.Data.Bases namespace
/// <summary>
/// This namespace holds all Business Data Access tier of the application, encapsulating all database related operations.
/// </summary>
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region ManufacturerFilterBuilder
	
	///<summary>
	///This class enables this provider to build query filters using multiple filter expressions.
	///</summary>
	
	[CLSCompliant(true)]
	public class ManufacturerFilterBuilder : SqlFilterBuilder<ManufacturerColumn>
	{
		#region Constructors
		///<summary>
		///Initializes a new instance of the <see cref="ManufacturerFilterBuilder"/> class.
		///</summary>
		public ManufacturerFilterBuilder() : base() { }

		///<summary>
		///Initializes a new instance of the <see cref="ManufacturerFilterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">if an string operation should be case insensitive.</param>
		public ManufacturerFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        ///<summary>
		///Initializes a new instance of the <see cref="ManufacturerFilterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">if an string operation should be case insensitive.</param>
		///<param name="useAnd">if filter operation should be joined with AND or OR operator.</param>
		public ManufacturerFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion

	#region ManufacturerParameterBuilder

	///<summary>
	///This class enables this provider to build query filters and put values dynamically using SqlParameters.
	///</summary>
	[CLSCompliant(true)]
	public class ManufacturerParameterBuilder : ParameterizedSqlFilterBuilder<ManufacturerColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the <see cref="ManufacturerParameterBuilder"/> class.
		///</summary>
		public ManufacturerParameterBuilder() : base() { }

		///<summary>
		///Initializes a new instance of the <see cref="ManufacturerParameterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">If the string operation should be case insensitive.</param>
		public ManufacturerParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		///Initializes a new instance of the <see cref="ManufacturerParameterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">If the string operation should be case insensitive.</param>
		///<param name="useAnd">If the filter operation should be joined with AND or OR operator.</param>
		public ManufacturerParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion
}
#endregion
