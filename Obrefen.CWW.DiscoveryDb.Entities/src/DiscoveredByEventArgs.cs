using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Carries the column and an optional value; with the single-argument constructor, Value stays
	/// null.
	/// </summary>
	public class DiscoveredByEventArgs : EventArgs
	{
		private DiscoveredByColumn column;
		private object value;
		
		public DiscoveredByEventArgs(DiscoveredByColumn column)
		{
			this.column = column;
		}
		
		public DiscoveredByEventArgs(DiscoveredByColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public DiscoveredByColumn Column
		{
			get
			{
				return this.column;
			}
		}
		
		public object Value
		{
			get
			{
				return this.value;
			}
		}
	}
}
