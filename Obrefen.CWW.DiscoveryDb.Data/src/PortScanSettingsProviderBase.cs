using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PortScanSettingsProviderBaseCore"/> implementation.
	/// It exists to provide functionality that was not generated; 
	/// </summary>
	public abstract class PortScanSettingsProviderBase : PortScanSettingsProviderBaseCore
	{
		#region Constructors
		
		#endregion
		
		#region Deep Load Helper Methods
		
		#endregion Deep Load Helper Methods
		
		#region Deep Save Helper Methods
		
		#endregion Deep Save Helper Methods
	} // end class
	
	#region PortScanSettingsFilterBuilder
	
	/// <summary>
	/// Provides an object that builds a Filter. Collection of TextSearch objects that make up a Filter.
	/// </summary>
	/// <remarks>
	/// Use this class to easily build a collection of <see cref="IFilterParameter"/> objects that represent
	/// a SQL WHERE clause. Use the different methods to add a filter to this collection.
	/// You can cast this a List of IFilterParameter objects.
	/// </remarks>
	/// <example>
	/// Instaniate a PortScanSettingsFilterBuilder class and add filters:
	/// <code>
	/// 	PortScanSettingsFilterBuilder filter = new PortScanSettingsFilterBuilder();
	///		filter.AppendEquals(PortScanSettingsColumn.FirstName, "John");
	///		filter.AppendOr();
	///		filter.AppendEquals(PortScanSettingsColumn.FirstName, "Jane");
	///		filter.AppendAnd();
	///		filter.AppendEquals(PortScanSettingsColumn.LastName, "Doe");
	/// </code>
	/// 
	/// Creates a WHERE clause:
	/// 	(FirstName = 'John' OR FirstName = 'Jane') AND LastName = 'Doe'
	/// </example>
	[System.CLSCompliant(true)]
	public class PortScanSettingsFilterBuilder : SqlFilterBuilder<PortScanSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PortScanSettingsFilterBuilder"/> class.
		/// </summary>
		public PortScanSettingsFilterBuilder() : base(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PortScanSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public PortScanSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PortScanSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public PortScanSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}		
	}
	#endregion
	
	#region PortScanSettingsParameterBuilder

	/// <summary>
	/// Provides an object that builds parameterized Filter.
	/// </summary>
	/// <remarks>
	/// Use this class to easily build a collection of <see cref="IFilterParameter"/> objects that represent
	/// a SQL WHERE clause which is parameterized. Use the different methods to add a filter to this collection.
	/// You can cast this a List of IFilterParameter objects.
	/// </remarks>
	/// <example>
	/// Instaniate a PortScanSettingsParameterBuilder class and add filters:
	/// <code>
	/// 	PortScanSettingsParameterBuilder filter = new PortScanSettingsParameterBuilder();
	///		filter.AppendEquals(PortScanSettingsColumn.FirstName, "John");
	///		filter.AppendOr();
	///		filter.AppendEquals(PortScanSettingsColumn.FirstName, "Jane");
	///		filter.AppendAnd();
	///		filter.AppendEquals(PortScanSettingsColumn.LastName, "Doe");
	/// </code>
	/// 
	/// Creates a WHERE clause:
	/// 	(FirstName = @FirstName OR FirstName = @FirstName1) AND LastName = @LastName
	/// </example>
	[System.CLSCompliant(true)]
	public class PortScanSettingsParameterBuilder : ParameterizedSqlFilterBuilder<PortScanSettingsColumn>
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="PortScanSettingsParameterBuilder"/> class.
		/// </summary>
		public PortScanSettingsParameterBuilder() : base(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PortScanSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public PortScanSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PortScanSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public PortScanSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
	}
	#endregion
} // end namespace
