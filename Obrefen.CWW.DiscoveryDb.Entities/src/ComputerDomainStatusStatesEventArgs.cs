using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public class ComputerDomainStatusStatesEventArgs : EventArgs
	{
		private ComputerDomainStatusStatesColumn column;
		private System.Object value;
	
		public ComputerDomainStatusStatesEventArgs(ComputerDomainStatusStatesColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Value carries the column's value at the point the event was raised, and it is null when
		/// the one-argument constructor is used.
		/// </summary>
		public ComputerDomainStatusStatesEventArgs(ComputerDomainStatusStatesColumn column, System.Object value)
		{
			this.column = column;
			this.value = value;
		}
		
		public ComputerDomainStatusStatesColumn Column
		{
			get { return column; }
		}
		public System.Object Value
		{
			get { return value; }
		}
	}
}
