using System;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region MaintenanceAssistantFilter

	/// <summary>
	/// Represents a DataSource specific filter 
	/// </summary>
	[CLSCompliant(true)]
	public class MaintenanceAssistantFilterBuilder : SqlFilterBuilder<MaintenanceAssistantColumn>
	{
		/// <summary>
		/// Initializes a new instance of the MaintenanceAssistantFilterBuilder class.
		/// </summary>
		public MaintenanceAssistantFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the MaintenanceAssistantFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public MaintenanceAssistantFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the MaintenanceAssistantFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public MaintenanceAssistantFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	#endregion
	
	#region MaintenanceAssistantParameterBuilder
	
	/// <summary>
	/// Represents a nameless SP parameter filter builder
	/// </summary>
	[CLSCompliant(true)]
	public class MaintenanceAssistantParameterBuilder : ParameterizedSqlFilterBuilder<MaintenanceAssistantColumn>
	{
		/// <summary>
		/// Initializes a new instance of the MaintenanceAssistantParameterBuilder class.
		/// </summary>
		public MaintenanceAssistantParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the MaintenanceAssistantParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public MaintenanceAssistantParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the MaintenanceAssistantParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public MaintenanceAssistantParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	#endregion
} // end namespace
