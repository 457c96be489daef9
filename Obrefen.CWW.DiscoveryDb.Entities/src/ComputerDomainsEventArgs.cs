using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ComputerDomainsEventArgs
	/// <summary>
	/// Provides data for the ComputerDomains events.
	/// </summary>
	public class ComputerDomainsEventArgs: EventArgs	
	{
		private ComputerDomainsColumn column;
		private object value;

		/// <summary>
		/// With this constructor Value stays null.
		/// </summary>
		public ComputerDomainsEventArgs(ComputerDomainsColumn column)
		{
			this.column = column;
		}

		public ComputerDomainsEventArgs(ComputerDomainsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public ComputerDomainsColumn Column
		{
			get {return column;}
		}

		public object Value
		{
			get {return value;}
		}
	}
	#endregion
}
