#region Using Directives

using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///   Provides access to event data related to the <see cref="XcmDevDetailTable"/> class.
	/// </summary>
	public class XcmDevDetailTableEventArgs : EventArgs
	{
		#region Variables
		private XcmDevDetailTableColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used, so a null Value does not show
		/// whether a null was assigned.
		/// </summary>
		private object value;
		
		#endregion		
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDevDetailTableEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column value that was changed.</param>
		public XcmDevDetailTableEventArgs(XcmDevDetailTableColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDevDetailTableEventArgs"/> class.
		/// </summary>
		/// <param name="value">The actual value.</param>
		/// <param name="column">The column value that was changed.</param>
		public XcmDevDetailTableEventArgs(XcmDevDetailTableColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion
		
		#region Properties		
		
		#region Column

		/// <summary>
		/// Gets the associated column value that was changed.
		/// </summary>
		public XcmDevDetailTableColumn Column
		{
			// Read-only; the column is fixed when the event data is created.
			get{ return this.column; }
		}
		#endregion				
		
		#region Value
		/// <summary>
		/// Gets the actual value.		
		/// </summary>
		public object Value
		{
			get{ return this.value; }
		}		
		#endregion
		
		
		
		#endregion
	}
}
