#region Using Directives

using System;
using System.Xml.Serialization;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<Summary>
	/// Represents the updates made on the entity through the index accessor.
	///</Summary>
	public class ComputerOSTypesEventArgs : EventArgs
	{
		/// <summary>
		/// Value is null when the one-argument constructor is used.
		/// </summary>
		private ComputerOSTypesColumn column;
		private object value;
		
		/// <summary>
		/// Overload Constructor	
		/// </summary>
		public ComputerOSTypesEventArgs(ComputerOSTypesColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Overload Constructor	
		/// </summary>
		public ComputerOSTypesEventArgs(ComputerOSTypesColumn column, object value)
		{
			this.column = column;
			// For the entity's own events this is the old value on ColumnChanging and the new
			// value on ColumnChanged.
			this.value = value;
		}

		/// <summary>
		/// Returns value of the column that raised the event
		/// </summary>
		public ComputerOSTypesColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Returns the value of the column that raised the event
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}//End of EventArgs class
}
