using System;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ComputerDiscoveredByEventArgs
	/// <summary>
	/// Provides event data for entityChanging and entityChanged events
	/// </summary>
	public class ComputerDiscoveredByEventArgs : EventArgs
	{
		#region Variables
		private ComputerDiscoveredByColumn column;
		/// <summary>
		/// Null when the single-argument constructor is used.
		/// </summary>
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByEventArgs"/> class.
		/// </summary>
		public ComputerDiscoveredByEventArgs(ComputerDiscoveredByColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByEventArgs"/> class.
		/// </summary>
		public ComputerDiscoveredByEventArgs(ComputerDiscoveredByColumn column, object value)
		{
			this.column = column;
			// For the changing and changed events raised by the entity, this holds the column
			// value from before the change and the value after it, respectively.
			this.value = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		/// <value>The column.</value>
		public ComputerDiscoveredByColumn Column
		{
			get {return column;}
		}

		/// <summary>
		/// Gets the column value.
		/// </summary>
		/// <value>The column value.</value>
		public object Value
		{
			get {return value;}
		}
		#endregion
	}
	#endregion
}
