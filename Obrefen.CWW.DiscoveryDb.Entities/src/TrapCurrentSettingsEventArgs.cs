using System;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region TrapCurrentSettingsEventArgs
	/// <summary>
	/// Event Argument class for TrapCurrentSettings
	/// </summary>
	public class TrapCurrentSettingsEventArgs : System.EventArgs
	{
		/// <summary>
		/// Value stays null when only the column is given.
		/// </summary>
		TrapCurrentSettingsColumn column;
		object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public TrapCurrentSettingsEventArgs(TrapCurrentSettingsColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public TrapCurrentSettingsEventArgs(TrapCurrentSettingsColumn column, object value)
		{
			// Value holds whatever the raiser passes, with no copy or conversion.
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public TrapCurrentSettingsColumn Column { get { return column; } } 
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value { get { return this.value; } }
	}
	#endregion
}
