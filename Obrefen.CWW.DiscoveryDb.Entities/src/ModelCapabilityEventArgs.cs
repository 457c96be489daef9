using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Normal pattern implementation of the EventArgs pattern implementation.
	/// </summary>
	public class ModelCapabilityEventArgs : EventArgs
	{
		#region Declarations
		/// <summary>
		/// Column identifies which field the event concerns; value may be null when raised through
		/// the single-argument constructor.
		/// </summary>
		private ModelCapabilityColumn column;
		private object value;
		#endregion	

		/// <summary>
		///  This method is used to raise the current row values for the current object
		/// </summary>
		/// <param name="column">Indicates which column changed it's value</param>
		public ModelCapabilityEventArgs(ModelCapabilityColumn column)
		{
			// Value stays null here, so handlers cannot tell a null new value from no value
			// supplied.
			this.column = column;			
		}

		/// <summary>
		/// Provide a particular value for a particular column of the entity.
		/// </summary>
		/// <param name="column">Indicates which column</param>
		/// <param name="value">New value</param>
		public ModelCapabilityEventArgs(ModelCapabilityColumn column, object value)
		{
			this.column = column;
			// For ColumnChanging this carries the value before the change, since the property
			// setters pass the current value.
			this.value = value;
		}

		/// <summary>
		/// Gets the ModelCapabilityColumn associated with the event.
		/// </summary>
		/// <value>ModelCapabilityColumn.</value>
		public ModelCapabilityColumn Column
		{
			get {return this.column;}
		} 
		
		/// <summary>
		/// Gets the new value for the column.
		/// </summary>
		/// <value></value>
		public object Value
		{
			get {return this.value;}
		}
	}
}
