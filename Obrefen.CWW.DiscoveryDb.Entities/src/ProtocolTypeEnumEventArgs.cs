namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System;
	using Obrefen.CWW.DiscoveryDb.Entities;

	/// <summary>
	/// Carries the changed column and an optional value, which stays null when the one-argument
	/// constructor is used.
	/// </summary>
	public class ProtocolTypeEnumEventArgs : EventArgs
	{
		private ProtocolTypeEnumColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolTypeEnumEventArgs"/> class.
		/// </summary>
		public ProtocolTypeEnumEventArgs(ProtocolTypeEnumColumn column)
		{
			this.column = column;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolTypeEnumEventArgs"/> class.
		/// </summary>
		public ProtocolTypeEnumEventArgs(ProtocolTypeEnumColumn column, object value)
		{
			this.column = column;
			// The value is passed in as given and can be null.
			this.value = value;
		}
		
		/// <summary>
		/// Gets or sets the column that changed that raised this event.
		/// </summary>
		public ProtocolTypeEnumColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets or sets the value of the column 
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	} // End Class
} // End namesapce
