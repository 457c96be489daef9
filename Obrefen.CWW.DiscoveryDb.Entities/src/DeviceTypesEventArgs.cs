using System;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DeviceTypesEventArgs class

	/// <summary>
	/// Encapsulates the information that is passed on the following events
	///<see cref="DeviceTypes.OnColumnChanged"/>
	///<see cref="DeviceTypes.OnColumnChanging"/>
	/// </summary>
	public class DeviceTypesEventArgs : EventArgs
	{
		#region Declarations
		private DeviceTypesColumn column;
		/// <summary>
		/// Value is left null when the single-argument constructor is used.
		/// </summary>
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new <see cref="DeviceTypesEventArgs"/> instance.
		/// </summary>
		/// <param name="column"></param>
		public DeviceTypesEventArgs(DeviceTypesColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Creates a new <see cref="DeviceTypesEventArgs"/> instance.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public DeviceTypesEventArgs(DeviceTypesColumn column, object value)
		{
			this.column = column;
			// The entity's setters pass the column value held before the change to ColumnChanging
			// and the new value to ColumnChanged.
			this.value = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// 	Gets the Column.
		/// </summary>
		/// <value>The Column.</value>
		public DeviceTypesColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// 	Gets the Value.
		/// </summary>
		/// <value>The Value.</value>
		public object Value
		{
			get { return value; }
		}		
		#endregion
	}
	#endregion
}
