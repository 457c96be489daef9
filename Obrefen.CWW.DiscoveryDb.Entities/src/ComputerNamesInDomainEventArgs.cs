#region Using Directives

using System;
using System.Xml.Serialization;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<Summary>
	/// Represents the updates made on the entity through the index accessor.
	///</Summary>
	public class ComputerNamesInDomainEventArgs : EventArgs
	{
		private ComputerNamesInDomainColumn column;
		/// <summary>
		/// Value is null when the one-argument constructor is used.
		/// </summary>
		private object value;
		
		/// <summary>
		/// Overload Constructor	
		/// </summary>
		public ComputerNamesInDomainEventArgs(ComputerNamesInDomainColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Overload Constructor	
		/// </summary>
		public ComputerNamesInDomainEventArgs(ComputerNamesInDomainColumn column, object value)
		{
			// Column names the field that raised the event; value is whatever the raiser passed,
			// possibly null.
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Returns value of the column that raised the event
		/// </summary>
		public ComputerNamesInDomainColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Returns the value of the column that raised the event
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}//End of EventArgs class
}
