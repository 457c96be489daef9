namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System;
	using Obrefen.CWW.DiscoveryDb.Entities;

	/// <summary>
	/// Carries the column that changed and, from the property setters, the value the column held
	/// before the change.
	/// </summary>
	public class ModelCapabilityDataEventArgs : EventArgs
	{
		private ModelCapabilityDataColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityDataEventArgs"/> class.
		/// </summary>
		public ModelCapabilityDataEventArgs(ModelCapabilityDataColumn column)
		{
			this.column = column;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityDataEventArgs"/> class.
		/// </summary>
		public ModelCapabilityDataEventArgs(ModelCapabilityDataColumn column, object value)
		{
			this.column = column;
			// The setters pass the old value on ColumnChanging and the new value on ColumnChanged.
			this.value = value;
		}
		
		/// <summary>
		/// Gets or sets the column that changed that raised this event.
		/// </summary>
		public ModelCapabilityDataColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets or sets the value of the column 
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	} // End Class
} // End namesapce
