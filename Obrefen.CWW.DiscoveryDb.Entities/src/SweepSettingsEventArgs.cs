using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the SweepSettings event arguments.
	/// </summary>
	public class SweepSettingsEventArgs : EventArgs
    {
		SweepSettingsColumn column;
		object value;

		/// <summary>
		/// Gets the SweepSettings column.
		/// </summary>
        public SweepSettingsColumn Column
        {
            get { return column; }
        }
        
		/// <summary>
		/// Gets the column value.
		/// </summary>
        public object Value
        {
            get { return value; }
        }
		/// <summary>
		/// Constructs the SweepSettings  with the specified column.
		/// </summary>
		/// <param name="column">The column.</param>
        public SweepSettingsEventArgs(SweepSettingsColumn column)
        {
            // Value is left null with this constructor.
            this.column = column;
        }
		/// <summary>
		/// Constructs the SweepSettings  with the specified column and value.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The column value.</param>
		public SweepSettingsEventArgs(SweepSettingsColumn column, object value)
        {
            this.column = column;
            this.value = value;
        }
    }
}
