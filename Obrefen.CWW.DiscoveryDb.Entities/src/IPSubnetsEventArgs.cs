using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region Event Argument class
	/// <summary>
	/// This is a class  that provides all event arguments for 
	/// both Before and After events.
	/// </summary>
	public class IPSubnetsEventArgs : EventArgs
	{
		/// <summary>
		/// Both fields are set only by the constructors, and the class exposes no setters, so an
		/// instance cannot change after creation.
		/// </summary>
		private IPSubnetsColumn column;
		private object value;

		/// <summary>
		/// Initializes an instance of the <see cref="IPSubnetsEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="IPSubnetsColumn"/> being changed.</param>
		public IPSubnetsEventArgs( IPSubnetsColumn column )
		{
			// Value stays null with this constructor, so handlers cannot tell a null value from
			// one that was never supplied.
			this.column = column;
		}	

		/// <summary>
		/// Initializes an instance of the <see cref="IPSubnetsEventArgs"/> class.
		/// </summary>
		/// <param name="column">The <see cref="IPSubnetsColumn"/> being changed.</param>
		/// <param name="value">The property value being changed.</param>
		public IPSubnetsEventArgs(IPSubnetsColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
	
		#region Properties
		/// <summary>
		/// Gets an <see cref="IPSubnetsColumn" /> for the event argument object.
		/// </summary>
		public IPSubnetsColumn Column
		{
			get
			{
				return this.column;
			}
		}
		
		/// <summary>
		/// Gets the value associated with the <see cref="Column"/>.
		/// </summary>
		public object Value
		{
			get
			{
				return this.value;
			}
		}
		#endregion
	}
	#endregion
}
