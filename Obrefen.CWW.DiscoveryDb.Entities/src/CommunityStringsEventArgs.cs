using System;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region CommunityStringsEventArgs class

	/// <summary>
	/// Encapsulates the information that is passed on the following events
	///<see cref="CommunityStrings.OnColumnChanged"/>
	///<see cref="CommunityStrings.OnColumnChanging"/>
	/// </summary>
	public class CommunityStringsEventArgs : EventArgs
	{
		#region Declarations
		private CommunityStringsColumn column;
		/// <summary>
		/// Stays null when only the column is given.
		/// </summary>
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new <see cref="CommunityStringsEventArgs"/> instance.
		/// </summary>
		/// <param name="column"></param>
		public CommunityStringsEventArgs(CommunityStringsColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Creates a new <see cref="CommunityStringsEventArgs"/> instance.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public CommunityStringsEventArgs(CommunityStringsColumn column, object value)
		{
			this.column = column;
			// Entity setters pass the prior value to ColumnChanging and the new value to
			// ColumnChanged.
			this.value = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// 	Gets the Column.
		/// </summary>
		/// <value>The Column.</value>
		public CommunityStringsColumn Column
		{
			get { return column; }
		}
		
		/// <summary>
		/// 	Gets the Value.
		/// </summary>
		/// <value>The Value.</value>
		public object Value
		{
			get { return value; }
		}		
		#endregion
	}
	#endregion
}
