using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Provides data for the OpenPorts.ColumnChanging and <see cref="OpenPorts.ColumnChanged"/> events.
	/// </summary>
	public class OpenPortsEventArgs: EventArgs
	{
		#region Constructors
		/// <summary>
		///<summary>
        /// Creates an instance of a OpenPortsEventArgs object.
        ///</summary>
        ///<param name="column">
        /// The column of the OpenPorts that's changed.
        ///</param>
		/// </summary>
		public OpenPortsEventArgs(OpenPortsColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// <summary>
        /// Creates an instance of a  OpenPortsEventArgs object.
        ///</summary> 
        ///<param name="column">This value of the column indicates a specific column to deal with.</param>
        ///<param name="value">Current value of the column</param>
		/// </summary>
		public OpenPortsEventArgs(OpenPortsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion Constructors
	
		
		#region Properties

		/// <summary>
        /// Gets or sets the column changed of the OpenPorts. 
		/// </summary>
        /// <value>An OpenPortsColumn instance that indicates the column value that changed.</value>
		public OpenPortsColumn Column
		{
			// Read-only despite the summary; fixed when the instance is built.
			get { return this.column; }
		}
		
		/// <summary>
        /// Gets or sets the value in the column.
		/// </summary>
        /// <value>The value of the column.</value>
        public object Value
        {
            // Read-only; null when the column-only constructor was used.
            get { return this.value; }
        }
        #endregion
        	
		#region Private variables
		
		private OpenPortsColumn column;
        private object value;
		
		#endregion Private variables
	}
}
