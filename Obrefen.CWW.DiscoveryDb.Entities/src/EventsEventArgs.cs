using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Provides data for the Events class ColumnChanging and ColumnChanged events.
	/// </summary>
	public class EventsEventArgs : System.EventArgs
	{
		private EventsColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private object value;

		/// <summary>
		/// Initializes a new instance of the EventsEventArgs class.
		/// </summary>
		/// <param name="column">The Column object.</param>
		public EventsEventArgs(EventsColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the EventsEventArgs class.
		/// </summary>
		/// <param name="column">The Column object.</param>
		/// <param name="value">The value that is being updated into the DB. Or will
		/// be stored in memory until persisted to the DB.</param>
		public EventsEventArgs(EventsColumn column, object value)
		{
			this.column = column;
			// Holds whatever value the raiser passes in.
			this.value = value;
		}

		/// <summary>
		/// Gets the related Column.
		/// </summary>
		public EventsColumn Column
		{
			get {return this.column;}
		}

		/// <summary>
		/// Gets the value that is being updated into the DB. Or will
		/// be stored in memory until persisted to the DB.
		/// </summary>
		public object Value
		{
			get {return this.value;}
		}
	}
}
