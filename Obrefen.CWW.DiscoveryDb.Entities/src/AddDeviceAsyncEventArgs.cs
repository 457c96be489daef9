using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// A strongly-typed <see cref="EventArgs"/> class.
	/// </summary>
	public class AddDeviceAsyncEventArgs : EventArgs
	{
		/// <summary>
		/// Column is always set; value stays null when the single-argument constructor is used.
		/// </summary>
		private AddDeviceAsyncColumn column;
		private object value;

		public AddDeviceAsyncEventArgs(AddDeviceAsyncColumn column)
		{
			this.column = column;
		}

		public AddDeviceAsyncEventArgs(AddDeviceAsyncColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public AddDeviceAsyncColumn Column
		{
			get { return column; }
		}

		public object Value
		{
			get { return this.value; }
		}
	}
}
