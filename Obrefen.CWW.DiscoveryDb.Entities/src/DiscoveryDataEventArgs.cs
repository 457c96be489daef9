#region Using Directives
using System;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DiscoveryDataEventArgs
	/// <summary>
	/// Provides data for the OnColumnChanging and OnColumnChanged events. For internal use only.
	/// </summary>
	public class DiscoveryDataEventArgs : EventArgs
	{
		#region Private Variables
		private DiscoveryDataColumn column;
		/// <summary>
		/// Holds whatever value the raiser passes; the single-argument constructor leaves it null.
		/// </summary>
		private object value;
		#endregion Private Variables

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="DiscoveryDataColumn"/> object to use.</param>
		public DiscoveryDataEventArgs(DiscoveryDataColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="DiscoveryDataColumn"/> object to use.</param>
		/// <param name="value">The new value of the field that changed.</param>
		public DiscoveryDataEventArgs(DiscoveryDataColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// Gets the name of the column whose value is being changed.
		/// </summary>
		public DiscoveryDataColumn Column
		{
			// Identifies the changed column by enum value rather than by string name.
			get { return this.column; }
		}
		
		/// <summary>
		/// Gets the new value being set on the column.
		/// </summary>
		public object Value
		{
			// May be null when the single-argument constructor was used; the raiser decides
			// whether it holds the old or the new value.
			get { return this.value; }
		}
		#endregion Public Properties
	}
	#endregion DiscoveryDataEventArgs
}
