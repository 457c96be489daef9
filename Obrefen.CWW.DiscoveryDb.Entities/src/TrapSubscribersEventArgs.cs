using System;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region TrapSubscribersEventArgs
	/// <summary>
	/// Event Argument class for TrapSubscribers
	/// </summary>
	public class TrapSubscribersEventArgs : System.EventArgs
	{
		/// <summary>
		/// Column alone is set by the one-argument constructor; Value then stays null.
		/// </summary>
		TrapSubscribersColumn column;
		object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public TrapSubscribersEventArgs(TrapSubscribersColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public TrapSubscribersEventArgs(TrapSubscribersColumn column, object value)
		{
			// Value holds whatever the raiser passes; the entity's setters pass the old value when
			// changing and the new value when changed.
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>The column.</value>
		public TrapSubscribersColumn Column { get { return column; } } 
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public object Value { get { return this.value; } }
	}
	#endregion
}
