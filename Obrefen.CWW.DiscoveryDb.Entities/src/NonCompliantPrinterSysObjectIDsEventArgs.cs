using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the event args for the following events in the NonCompliantPrinterSysObjectIDs class:
	/// BeforeSave, AfterSave, BeforeInsert, AfterInsert, BeforeUpdate, AfterUpdate, BeforeDelete, and AfterDelete.
	/// </summary>
	public class NonCompliantPrinterSysObjectIDsEventArgs : EventArgs
	{
		private NonCompliantPrinterSysObjectIDsColumn column;
		private object value;
	
		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsEventArgs"/> class.
		/// </summary>
		/// <param name="column"></param>
		public NonCompliantPrinterSysObjectIDsEventArgs(NonCompliantPrinterSysObjectIDsColumn column)
		{
			// Value stays null with this constructor.
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsEventArgs"/> class.
		/// </summary>
		public NonCompliantPrinterSysObjectIDsEventArgs(NonCompliantPrinterSysObjectIDsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public NonCompliantPrinterSysObjectIDsColumn Column
		{
			get { return column; }
		}
		
		public object Value
		{
			get { return this.value; }
		}
	}
}
