#region Using Directives
using System;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlTypes;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PrtAlertGroup Class
	/// <summary>
	/// Represents a PrtAlertGroup record.
	/// </summary>
    [Serializable]
    [System.CLSCompliant(true)]
    public class PrtAlertGroup : PrtAlertGroupBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertGroup"/> class.
		/// </summary>
		public PrtAlertGroup() : base()
		{
		}

		#endregion Constructors
	} // End Class
	#endregion PrtAlertGroup Class

	#region PrtAlertGroupEventArgs
	
	/// <summary>
	/// Provides data for the column changed and column changing events.
	/// </summary>
    public  class PrtAlertGroupEventArgs : EventArgs
	{
		private PrtAlertGroupColumn column;
		/// <summary>
		/// This is null when the one-argument constructor is used.
		/// </summary>
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertGroupEventArgs"/> class.
		/// </summary>
		/// <param name="column">A PrtAlertGroupColumn that represents the column being changed.</param>
		public PrtAlertGroupEventArgs(PrtAlertGroupColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertGroupEventArgs"/> class.
		/// </summary>
		/// <param name="column">A PrtAlertGroupColumn that represents the column being changed.</param>
		/// <param name="value">The new value.</param>
		public PrtAlertGroupEventArgs(PrtAlertGroupColumn column, object value)
		{
			this.column = column;
			// The value may be either the old or the new one depending on who raises the event;
			// SystemDefaults passes the old value on changing.
			this.value = value;
		}

		/// <summary>
		/// Gets the column that value has changed.
		/// </summary>
		/// <value></value>
		public PrtAlertGroupColumn Column
		{
			get
			{
				return column;
			}
		}

		/// <summary>
		/// Gets the new column value.
		/// </summary>
		/// <value></value>
		public object Value
		{
			get
			{
				return value;
			}
		}
	}//End of class

	#endregion PrtAlertGroupEventArgs
} // End namespace
