using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

using Obrefen.CWW.DiscoveryDb.Entities;



namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DiscoveryTypeSettings
	/// <summary>
	/// Represents an entity of the DiscoveryTypeSettings table.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class inherits the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettingsBase"/> class.
	/// </para>
	/// </remarks>
	[CLSCompliant(true)]
	[Serializable]
	public class DiscoveryTypeSettings : DiscoveryTypeSettingsBase
	{
		/// <summary>
		/// Initializes a new instance of the DiscoveryTypeSettings class.
		/// </summary>
		public DiscoveryTypeSettings()
		{
		}
	}
	#endregion
	
	#region DiscoveryTypeSettingsEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class DiscoveryTypeSettingsEventArgs : EventArgs 
	{
	    /// <summary>
	    /// Column identifies which DiscoveryTypeSettings column is changing or has changed; value
	    /// carries the accompanying column value.
	    /// </summary>
	    private DiscoveryTypeSettingsColumn column;
	    private object value;
		
		/// <summary>
		/// Initializes a new instance of the DiscoveryTypeSettingsEventArgs class.
		/// </summary>
		/// <param name="column">A DiscoveryTypeSettingsColumn that identifies the changed column.</param>
		public DiscoveryTypeSettingsEventArgs(DiscoveryTypeSettingsColumn column)
		{
			// With this constructor Value stays null, so handlers must not rely on it being set.
			this.column = column;
		}
	
		/// <summary>
		/// Initializes a new instance of the DiscoveryTypeSettingsEventArgs class.
		/// </summary>
		/// <param name="column">A DiscoveryTypeSettingsColumn that identifies the changed column.</param>
		/// <param name="value">The value of the column.</param>
		public DiscoveryTypeSettingsEventArgs(DiscoveryTypeSettingsColumn column, object value)
		{
			// The value is stored as it is given, with no copy or type check.
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the changed column.
		/// </summary>
		/// <value>The changed column.</value>
		public DiscoveryTypeSettingsColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets the changed value.
		/// </summary>
		/// <value>The changed value.</value>
		public object Value
		{
			get { return value; }
		}
	}
	#endregion
}
