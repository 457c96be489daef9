using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ModelEventArgs class
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class ModelEventArgs : EventArgs
	{
		#region Private members
		private ModelColumn column;
		private object value;
		#endregion
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ModelEventArgs class.
		/// </summary>
		/// <param name="column">The column affected by the event.</param>
		public ModelEventArgs(ModelColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the ModelEventArgs class.
		/// </summary>
		/// <param name="column">The column affected by the event.</param>
		/// <param name="value">The value of the column affected by the event.</param>
		public ModelEventArgs(ModelColumn column, object value)
		{
			this.column = column;
			// The value given is the one before the change, as the property setters pass it in
			// before assigning.
			this.value = value;
		}	
		
		#endregion

		#region Properties
		/// <summary>
		/// The column affected by the event.
		/// </summary>
		public ModelColumn Column
		{
			get {return column;}
		}

		/// <summary>
		/// The value of the column affected by the event.
		/// </summary>
		public object Value
		{
			get {return value;}
		}
		
		#endregion

	}
	#endregion
}
