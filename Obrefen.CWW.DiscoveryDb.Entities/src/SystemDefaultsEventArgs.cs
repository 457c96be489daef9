using System;
using System.Data.SqlTypes;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
    /// <summary>
    /// Provides data for the column events of the <see cref="SystemDefaults"/> class.
    /// </summary>
    public class SystemDefaultsEventArgs : System.EventArgs
    {
        private SystemDefaultsColumn column;
        /// <summary>
        /// Stays null when the constructor that takes only a column is used.
        /// </summary>
        private object value;

		/// <summary>
		/// Initializes a new instance of the SystemDefaultsEventArgs class.
		/// </summary>
        public SystemDefaultsEventArgs(SystemDefaultsColumn column)
        {
            this.column = column;
        }

        /// <summary>
        /// Initializes a new instance of the SystemDefaultsEventArgs class with
        /// the specified entity column and column value.
        /// </summary>
        public SystemDefaultsEventArgs(SystemDefaultsColumn column, object value)
        {
            this.column = column;
            this.value = value;
        }

        /// <summary>
        /// The column of the entity.
        /// </summary>
        /// <value>A SystemDefaultsColumn enumeration value.</value>
        /// <remarks>The specified entity property that changed its value.</remarks>
        public SystemDefaultsColumn Column
        {
            get { return column; }
        }

        /// <summary>
        /// Gets the its target entity property's latest value. 
        /// </summary>
        /// <value>An object instance, cast as necessary.</value>
        public object Value
        {
            // Null when the event was raised without a value; the caller casts it to the column's
            // type.
            get { return value; }
        }
    }
}
