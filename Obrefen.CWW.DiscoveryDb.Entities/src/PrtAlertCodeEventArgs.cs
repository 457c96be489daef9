#region Using directives

using System;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// PrtAlertCodeEventArgs
	/// </summary>
	public class PrtAlertCodeEventArgs : System.EventArgs
	{
        #region Fields

		/// <summary>
		/// Identifies which column is changing; the value stays null when the single-argument
		/// constructor is used.
		/// </summary>
		PrtAlertCodeColumn column;
		object value;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructs this Event Argument.
        /// </summary>
        /// <param name="column">The changing column.</param>
        public PrtAlertCodeEventArgs(PrtAlertCodeColumn column) : base()
        {
            this.column = column;
        }
        
        /// <summary>
        /// Constructs this Event Argument.
        /// </summary>
        /// <param name="column">The changing column.</param>
        /// <param name="value">The value.</param>
		public PrtAlertCodeEventArgs(PrtAlertCodeColumn column, object value) : base()
		{
			this.column = column;
			// Holds whatever value the caller passes in, with no check on its type.
			this.value = value;			
		}	
		#endregion

        #region Properties

		/// <summary>
		/// gets the changing column.
		/// </summary>
		public PrtAlertCodeColumn Column
		{
			get
			{
				return this.column;
			}
		}

		/// <summary>
		/// gets the changing value.
		/// </summary>
		public object Value
		{
			get
			{
				return this.value;
			}
		}

		#endregion
	}
	
}
