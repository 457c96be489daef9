namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// Provides data for the <c>ColumnChangedEventHandler</c> and <c>ColumnChangingEventHandler</c> events.
	///</summary>
	public class DiscoveryStatisticsEventArgs : System.EventArgs
	{
		/// <summary>
		/// Holds the column that was being changed.
		/// </summary>
		private DiscoveryStatisticsColumn column;
		
		/// <summary>
		/// Holds the value if it was being changed.
		/// </summary>
		private object value;
		
		///<summary>
		/// Creates an instance of the <c>DiscoveryStatisticsEventArgs</c> class.
		///</summary>
		///<param name="column">The column that was being changed.</param>
		public DiscoveryStatisticsEventArgs(DiscoveryStatisticsColumn column)
		{
			// Value stays null when this constructor is used.
			this.column = column;
		}
		
		///<summary>
		/// Creates an instance of the <c>DiscoveryStatisticsEventArgs</c> class.
		///</summary>
		///<param name="column">The column that was being changed.</param>
		///<param name="value">The vale that the column was occupying.</param>
		public DiscoveryStatisticsEventArgs(DiscoveryStatisticsColumn column, object value)
		{
			this.column = column;
			// Holds the old value in a Changing event and the new value in a Changed event.
			this.value = value;
		}
		
		/// <summary>
		/// Gets the column.
		/// </summary>
		public DiscoveryStatisticsColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
		/// Gets the value we are changing from/to.
		/// </summary>
		public object Value
		{
			get {return this.value;}
		}
	}
}
