using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public class PrtMarkerColorantTableEventArgs : EventArgs
	{
		private PrtMarkerColorantTableColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private object value;
		
		public PrtMarkerColorantTableEventArgs(PrtMarkerColorantTableColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Per the alert group pattern, value holds the old value on a changing event and the new
		/// value on a changed event.
		/// </summary>
		public PrtMarkerColorantTableEventArgs(PrtMarkerColorantTableColumn column, object value)
		{
                        this.column = column;
                        this.value = value;
		}
		
		public PrtMarkerColorantTableColumn Column
		{
            	    get { return column; }
		}
		
		public object Value
		{
		      get { return value; }
		}
	}
}
