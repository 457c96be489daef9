using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// CWW implementation of <see cref="System.EventArgs"/> class that defines the <see cref="PrinterAdmin"/> entity instance.
	/// </summary>
    public class PrinterAdminEventArgs : System.EventArgs
	{
		#region private members
		private PrinterAdminColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used, so a handler cannot tell "no
		/// value given" from a null value.
		/// </summary>
		private object value;
		#endregion

		#region Constructors

        /// <summary>
		/// Initializes a new instance of <see cref="PrinterAdminEventArgs"/> class.
        /// </summary>
        /// <param name="column">A <see cref="PrinterAdminColumn"/> that defines the column modified in the PrinterAdmin entity.</param>        
		public PrinterAdminEventArgs(PrinterAdminColumn column)
		{
			// Only the column is recorded; Value will return null.
			this.column = column;	
		}
	
        /// <summary>
		/// Initializes a new instance of <see cref="PrinterAdminEventArgs"/> class.
        /// </summary>
        /// <param name="column">A <see cref="PrinterAdminColumn"/> that defines the column modified in the PrinterAdmin entity.</param>        
        /// <param name="value">A <see cref="object"/> containing the value that was modified.</param>        
		public PrinterAdminEventArgs(PrinterAdminColumn column, object value)
		{
			this.column = column;
			// The value is held as given, boxed when it is a value type, so handlers must cast it
			// back to the column's type.
			this.value = value;	
		}
		#endregion
		
		#region PublicProperties	

       /// <summary>
       /// Gets the column that was modified in the <see cref="PrinterAdmin"/> entity.
       /// </summary>
		public PrinterAdminColumn Column
		{
			get{ return column; }
		}

		/// <summary>
		/// Returns an <see cref="object"/> containing the value that was modified in the <see cref="PrinterAdmin"/> entity.
		/// </summary>
		public object Value
		{
			get{ return value; }
		}
		#endregion
	}
}
