using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region AppRequestsEventArgs

	/// <summary>
	/// Provides data for the AppRequests events; ColumnChanging and ColumnChanged
	/// </summary>
	public class AppRequestsEventArgs : EventArgs
	{
        #region Private Members
        
		private AppRequestsColumn column;		
		/// <summary>
		/// For the ColumnChanging and ColumnChanged events this is the value passed by the raiser,
		/// and it stays null when the one-argument constructor is used.
		/// </summary>
		private object value;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the AppRequestsEventArgs class.
		/// </summary>
		/// <param name="column">A AppRequestsColumn that represents the column being affected.</param>
		public AppRequestsEventArgs(AppRequestsColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the AppRequestsEventArgs class.
		/// </summary>
		/// <param name="column">A AppRequestsColumn that represents the column being affected.</param>
		/// <param name="value">The new value of the column.</param>
		public AppRequestsEventArgs(AppRequestsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets the AppRequestsColumn that represents the column being affected.
		/// </summary>
		/// <value>The AppRequestsColumn that represents the column being affected.</value>
		public AppRequestsColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// Gets the value of the database column that represents the AppRequests being affected.
		/// </summary>
		/// <value>The value of the column.</value>
		public object Value
		{
			// A null value can mean either that none was supplied or that the column was null.
			get { return this.value; }
		}

		#endregion	
	}
	#endregion
}
