using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This MethodSettings class implements the <see cref="MethodSettingsBase"/> class, it is used by behavioral settings.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class MethodSettings : MethodSettingsBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the MethodSettings class.
		/// </summary>
		public MethodSettings() : base()
		{
			
		}
		#endregion

	}
	
	/// <summary>
	/// Provides data for events raised by the MethodSettings Entity. 
	/// </summary>
	public class MethodSettingsEventArgs : EventArgs
	{
		private MethodSettingsColumn column;
		/// <summary>
		/// Typed as object because different columns carry different value types; handlers must
		/// cast according to Column.
		/// </summary>
		private object value;

		/// <summary>
		/// Initializes a new instance MethodSettingsEventArgs class. 
		/// </summary>
		/// <param name="column">An enumerated value representing the column that raised the event.</param>
		public MethodSettingsEventArgs(MethodSettingsColumn column)
		{
			// With this constructor Value stays null, so a null Value does not tell a handler
			// whether the new value was null or simply not supplied.
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance MethodSettingsEventArgs class. 
		/// </summary>
		/// <param name="column">An enumerated value representing the column that raised the event.</param>
		/// <param name="value">The new value for the property.</param>
		public MethodSettingsEventArgs(MethodSettingsColumn column, object value)
		{
			this.column = column;
			// The value is stored as given, with no check against the column's type.
			this.value = value;
		}
		
		/// <summary>
		/// Gets which column raised the event.
		/// </summary>
		/// <value>
		/// An enumerated value of type <see cref="MethodSettingsColumn"/> representing the column that raised the event.
		/// </value>
		public MethodSettingsColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the new value of the property.
		/// </summary>
		/// <value>
		/// An object whose type depends on the property raising the event.
		/// </value>
		public object Value
		{
			get { return value; }
		}
		
	}
}
