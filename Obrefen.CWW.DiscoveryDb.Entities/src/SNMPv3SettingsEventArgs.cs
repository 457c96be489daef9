using System;

// This will be the location for the SNMPv3SettingsEventArgs class
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region SNMPv3SettingsEventArgs Class
	/// <summary>
	///	Provides data for the SNMPv3SettingsBase.ColumnChanging events.
	/// </summary>
	public class SNMPv3SettingsEventArgs : System.EventArgs
	{
		private SNMPv3SettingsColumn column;
		/// <summary>
		/// Holds the value passed by whoever raised the event; it stays null when the
		/// single-argument constructor is used.
		/// </summary>
		private object value;
		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="column"></param>
		public SNMPv3SettingsEventArgs(SNMPv3SettingsColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public SNMPv3SettingsEventArgs(SNMPv3SettingsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		/// <summary>
		/// SNMP v3 Column
		/// </summary>
		public SNMPv3SettingsColumn Column
		{
			get { return column; }
		}
		/// <summary>
		/// SNMP v3 Value
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}	
	#endregion SNMPv3SettingsEventArgs Class
}
