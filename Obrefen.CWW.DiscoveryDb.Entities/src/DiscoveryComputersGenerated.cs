#region Using Directives
using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.Security.Cryptography;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a record in the 'Computers' table.
	/// </summary>
	[System.Serializable]
	[System.CLSCompliant(true)]
	public class DiscoveryComputers : DiscoveryComputersBase
	{
		/// <summary>
		/// Adds no members; every field and behaviour comes from DiscoveryComputersBase, so this
		/// class only gives the record its public name.
		/// </summary>
		public DiscoveryComputers() : base(){}
	}
	/// <summary>
	///		Provides data for the DiscoveryComputers's events.
	/// </summary>
	public class DiscoveryComputersEventArgs : System.EventArgs
	{
		private DiscoveryComputersColumn column;
		/// <summary>
		/// Holds the column's new value untyped; callers must cast it to the column's type.
		/// </summary>
		private object value;
		
		/// <summary>
		/// With this constructor Value stays null, so a null Value does not always mean the column
		/// was set to null.
		/// </summary>
		public DiscoveryComputersEventArgs(DiscoveryComputersColumn column) : base()
		{
			this.column = column;
		}
		
		public DiscoveryComputersEventArgs(DiscoveryComputersColumn column, object value) : base()
		{
			this.column = column;
			this.value = value;
		}
		
		public DiscoveryComputersColumn Column
		{
			get { return this.column; }
		}
		
		public object Value
		{
			get { return this.value; }
		}
	}
}
