using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary> 
	/// Event args passed to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Manufacturer">Manufacturer</see> 
	/// <see cref="Obrefen.CWW.DiscoveryDb.Entities.ManufacturerEntityHandler">event handlers</see> that contains the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ManufacturerColumn">changed field</see>  
	///  and the value that that field is being set to as well as the 'old' value.
	/// </summary>
	public class ManufacturerEventArgs : EventArgs
	{
		private ManufacturerColumn column;
		/// <summary>
		/// Only the new value is held; despite the class summary, no old value is stored or
		/// exposed.
		/// </summary>
		private object value;

		/// <summary>
		/// Constructort  
		/// </summary>				  
		public ManufacturerEventArgs(ManufacturerColumn column)
		{               
			// With this constructor Value stays null, so handlers cannot tell an unset value from
			// a field being set to null.
			this.column = column;
		}
		
		/// <summary>
		/// Constructort 
		/// </summary> 
		
		public ManufacturerEventArgs(ManufacturerColumn column, object value)
		{               
			this.column	= column;
			this.value = value;
		} 
		
		/// <summary>
		/// View the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ManufacturerColumn">changed column</see> 
		/// </summary> 
		public ManufacturerColumn Column 
		{
			get { return this.column; }
		}

		/// <summary>
		/// View the value that the field is being set to 
		/// </summary>
		public object Value 
		{
			get { return this.value; }
		}
	}
}
