using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// Event Argument class for ExclusionSettings.
	///</summary>
	public class ExclusionSettingsEventArgs : EventArgs
    {
		#region Variable Declarations
		private ExclusionSettingsColumn column;
		/// <summary>
		/// Left null by the constructor that takes only a column, so handlers must allow a missing
		/// value.
		/// </summary>
		private object value = null;
		#endregion
		
		#region Construction/Destruction methods
		/// <summary>
		/// Constructor. Takes the name of the column that raised the event.
		/// </summary>
		/// <param name="column">The name of the column that raised the event.</param>
        public ExclusionSettingsEventArgs(ExclusionSettingsColumn column)
		{
			this.column = column;
		}

        /// <summary>
        /// Constructor. Takes a column that raised the event and the new value for this column.
        /// </summary>
        /// <param name="column">The name of the column that raised the event.</param>
        /// <param name="value">The value that the column is being changed to.</param>
        public ExclusionSettingsEventArgs(ExclusionSettingsColumn column, object value)
        {
            this.column = column;
            // In change events this carries the column value at the time the event is raised. The
            // same property can hold the old or the new value, depending on which event sent it.
            this.value = value;
        }

		#endregion

        #region Properties

        /// <summary>
        /// Gets the name of the column that raised the event.
        /// </summary>
        public ExclusionSettingsColumn Column
        {
            get { return this.column; }
        }

        /// <summary>
        /// Gets the value that the column is being changed to. 
        /// </summary>
        public object Value
        {
            get { return this.value; }
        }

        #endregion
    }		
}
