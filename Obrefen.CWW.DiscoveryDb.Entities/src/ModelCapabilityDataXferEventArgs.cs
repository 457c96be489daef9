using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Normal pattern implementation of the EventArgs pattern implementation.
	/// </summary>
	public class ModelCapabilityDataXferEventArgs : EventArgs
	{
		#region Declarations
		/// <summary>
		/// The column is fixed at construction; there are no setters.
		/// </summary>
		private ModelCapabilityDataXferColumn column;
		private object value;
		#endregion	

		/// <summary>
		///  This method is used to raise the current row values for the current object
		/// </summary>
		/// <param name="column">Indicates which column changed it's value</param>
		public ModelCapabilityDataXferEventArgs(ModelCapabilityDataXferColumn column)
		{
			// Value is left null here, indistinguishable from an explicit null value.
			this.column = column;			
		}

		/// <summary>
		/// Provide a particular value for a particular column of the entity.
		/// </summary>
		/// <param name="column">Indicates which column</param>
		/// <param name="value">New value</param>
		public ModelCapabilityDataXferEventArgs(ModelCapabilityDataXferColumn column, object value)
		{
			this.column = column;
			// Which value this is, old or new, depends on the event raising it.
			this.value = value;
		}

		/// <summary>
		/// Gets the ModelCapabilityDataXferColumn associated with the event.
		/// </summary>
		/// <value>ModelCapabilityDataXferColumn.</value>
		public ModelCapabilityDataXferColumn Column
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
