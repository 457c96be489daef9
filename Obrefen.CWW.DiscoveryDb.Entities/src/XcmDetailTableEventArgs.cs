#region Using Directives

using System;
using System.Runtime.CompilerServices;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using Obrefen.CWW.DiscoveryDb.Entities;


#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	///	</summary>
	public class XcmDetailTableEventArgs : EventArgs
	{
		/// <summary>
		/// Set only by the constructors; the event args cannot be changed once raised.
		/// </summary>
		private XcmDetailTableColumn column;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDetailTableEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="XcmDetailTableColumn"/> instance.</param>
		public XcmDetailTableEventArgs(XcmDetailTableColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDetailTableEventArgs"/> class.
		/// </summary>
		/// <param name="column">A <see cref="XcmDetailTableColumn"/> instance.</param>
		/// <param name="value">The value of the changed column</param>
		public XcmDetailTableEventArgs(XcmDetailTableColumn column, object value)
		{
			this.column = column;
			// With the one-argument constructor, Value stays null.
			this.value = value;
		}
		
		/// <summary>
		/// Gets the <see cref="XcmDetailTableColumn"/> the event came from.
		/// </summary>
		public XcmDetailTableColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// The property setters pass the value held before the change to ColumnChanging and the new
		/// value to ColumnChanged.
		/// </summary>
		private object value;
		/// <summary>
		/// Gets the value for the changed column.
		/// </summary>
		public object Value
		{
			get { return value; }
		}

	}
}
