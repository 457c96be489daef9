using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Provides data for the PortScanSettings.ColumnChanging and <see cref="PortScanSettings.ColumnChanged"/> events.
	/// </summary>
	public class PortScanSettingsEventArgs: EventArgs
	{
		#region Constructors
		/// <summary>
		///<summary>
        /// Creates an instance of a PortScanSettingsEventArgs object.
        ///</summary>
        ///<param name="column">
        /// The column of the PortScanSettings that's changed.
        ///</param>
		/// </summary>
		public PortScanSettingsEventArgs(PortScanSettingsColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// <summary>
        /// Creates an instance of a  PortScanSettingsEventArgs object.
        ///</summary> 
        ///<param name="column">This value of the column indicates a specific column to deal with.</param>
        ///<param name="value">Current value of the column</param>
		/// </summary>
		public PortScanSettingsEventArgs(PortScanSettingsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion Constructors
	
		
		#region Properties

		/// <summary>
        /// Gets or sets the column changed of the PortScanSettings. 
		/// </summary>
        /// <value>An PortScanSettingsColumn instance that indicates the column value that changed.</value>
		public PortScanSettingsColumn Column
		{
			// Read-only despite the summary; the column is fixed when the instance is built.
			get { return this.column; }
		}
		
		/// <summary>
        /// Gets or sets the value in the column.
		/// </summary>
        /// <value>The value of the column.</value>
        public object Value
        {
            // Read-only; may be null when the column-only constructor was used.
            get { return this.value; }
        }
        #endregion
        	
		#region Private variables
		
		private PortScanSettingsColumn column;
        private object value;
		
		#endregion Private variables
	}
}
