using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// For ColumnChanging, Value is the old value; for ColumnChanged, it is the new one.
	/// </summary>
	public class InvalidSerialNumbersEventArgs : EventArgs
	{
		private InvalidSerialNumbersColumn column;
		private object value;
		
		/// <summary>
		/// Value stays null when only the column is given.
		/// </summary>
		public InvalidSerialNumbersEventArgs(InvalidSerialNumbersColumn column)
		{
			this.column = column;
		}
		
		public InvalidSerialNumbersEventArgs(InvalidSerialNumbersColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public InvalidSerialNumbersColumn Column
		{
			get
			{
				return this.column;
			}
		}
		
		public object Value
		{
			get
			{
				return this.value;
			}
		}
	}
}
