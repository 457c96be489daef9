#region Using Directives
using System;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PortTypeEnumEventArgs
	/// <summary>
	/// Provides data for the OnColumnChanging and OnColumnChanged events. For internal use only.
	/// </summary>
	public class PortTypeEnumEventArgs : EventArgs
	{
		#region Private Variables
		private PortTypeEnumColumn column;
		/// <summary>
		/// Holds whatever value the raiser passes; the single-argument constructor leaves it null.
		/// </summary>
		private object value;
		#endregion Private Variables

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PortTypeEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="PortTypeEnumColumn"/> object to use.</param>
		public PortTypeEnumEventArgs(PortTypeEnumColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PortTypeEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="PortTypeEnumColumn"/> object to use.</param>
		/// <param name="value">The new value of the field that changed.</param>
		public PortTypeEnumEventArgs(PortTypeEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// Gets the name of the column whose value is being changed.
		/// </summary>
		public PortTypeEnumColumn Column
		{
			// Identifies the changed column by enum value rather than by string name.
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the new value being set on the column.
		/// </summary>
		public object Value
		{
			// May be null, and for the ColumnChanging raised by the property setters it carries
			// the value before the change, not the new one.
			get { return this.value; }
		}
		#endregion Public Properties
	}
	#endregion PortTypeEnumEventArgs
}
