using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PrinterAdminProviderBaseCore"/> implementation.
	/// It exists to provide functionality that was not generated; 
	/// </summary>
	public abstract class PrinterAdminProviderBase : PrinterAdminProviderBaseCore
	{
		#region Constructors
		
		#endregion
		
		#region Deep Load Helper Methods
		
		#endregion Deep Load Helper Methods
		
		#region Deep Save Helper Methods
		
		#endregion Deep Save Helper Methods
	} // end class
	
	#region PrinterAdminFilterBuilder
	
	/// <summary>
	/// Provides an object that builds a Filter. Collection of TextSearch objects that make up a Filter.
	/// </summary>
	/// <remarks>
	/// Use this class to easily build a collection of <see cref="IFilterParameter"/> objects that represent
	/// a SQL WHERE clause. Use the different methods to add a filter to this collection.
	/// You can cast this a List of IFilterParameter objects.
	/// </remarks>
	/// <example>
	/// Instaniate a PrinterAdminFilterBuilder class and add filters:
	/// <code>
	/// 	PrinterAdminFilterBuilder filter = new PrinterAdminFilterBuilder();
	///		filter.AppendEquals(PrinterAdminColumn.FirstName, "John");
	///		filter.AppendOr();
	///		filter.AppendEquals(PrinterAdminColumn.FirstName, "Jane");
	///		filter.AppendAnd();
	///		filter.AppendEquals(PrinterAdminColumn.LastName, "Doe");
	/// </code>
	/// 
	/// Creates a WHERE clause:
	/// 	(FirstName = 'John' OR FirstName = 'Jane') AND LastName = 'Doe'
	/// </example>
	[System.CLSCompliant(true)]
	public class PrinterAdminFilterBuilder : SqlFilterBuilder<PrinterAdminColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdminFilterBuilder"/> class.
		/// </summary>
		public PrinterAdminFilterBuilder() : base(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdminFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public PrinterAdminFilterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdminFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public PrinterAdminFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}		
	}
	#endregion
	
	#region PrinterAdminParameterBuilder

	/// <summary>
	/// Provides an object that builds parameterized Filter.
	/// </summary>
	/// <remarks>
	/// Use this class to easily build a collection of <see cref="IFilterParameter"/> objects that represent
	/// a SQL WHERE clause which is parameterized. Use the different methods to add a filter to this collection.
	/// You can cast this a List of IFilterParameter objects.
	/// </remarks>
	/// <example>
	/// Instaniate a PrinterAdminParameterBuilder class and add filters:
	/// <code>
	/// 	PrinterAdminParameterBuilder filter = new PrinterAdminParameterBuilder();
	///		filter.AppendEquals(PrinterAdminColumn.FirstName, "John");
	///		filter.AppendOr();
	///		filter.AppendEquals(PrinterAdminColumn.FirstName, "Jane");
	///		filter.AppendAnd();
	///		filter.AppendEquals(PrinterAdminColumn.LastName, "Doe");
	/// </code>
	/// 
	/// Creates a WHERE clause:
	/// 	(FirstName = @FirstName OR FirstName = @FirstName1) AND LastName = @LastName
	/// </example>
	[System.CLSCompliant(true)]
	public class PrinterAdminParameterBuilder : ParameterizedSqlFilterBuilder<PrinterAdminColumn>
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdminParameterBuilder"/> class.
		/// </summary>
		public PrinterAdminParameterBuilder() : base(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdminParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public PrinterAdminParameterBuilder(bool ignoreCase) : base(ignoreCase){}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdminParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public PrinterAdminParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
	}
	#endregion
} // end namespace
