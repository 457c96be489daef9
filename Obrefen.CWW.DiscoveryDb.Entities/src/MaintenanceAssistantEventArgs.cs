#region Using Directives

using System;

#endregion

#pragma warning disable 1591

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region MaintenanceAssistantEventArgs

	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of a <see cref="Entities.MaintenanceAssistant"/>.
	/// </summary>
	public class MaintenanceAssistantEventArgs : System.EventArgs
	{
		#region constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public MaintenanceAssistantEventArgs(MaintenanceAssistantColumn column)
		{
			// Value stays null here. The entity's own two-argument raise methods pass the prior or
			// new column value instead.
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public MaintenanceAssistantEventArgs(MaintenanceAssistantColumn column, object value)
		{
			this.column = column;
			// For ColumnChanging this is the old value, and for ColumnChanged it is the new one.
			this.value = value;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the Column.
		/// </summary>
		/// <value>The type of change event.</value>
		public MaintenanceAssistantColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get {return this.value;}
		}
		#endregion
		
		#region Member Variables
		private MaintenanceAssistantColumn column;
		private object value;
		#endregion
	}
	#endregion
}
