using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// For ColumnChanging, Value is the old value; for ColumnChanged, it is the new one.
	/// </summary>
	public class IANAPortInfoEventArgs : EventArgs
	{
		private IANAPortInfoColumn column;
		private object value;
		
		/// <summary>
		/// Value stays null for this form.
		/// </summary>
		public IANAPortInfoEventArgs(IANAPortInfoColumn column)
		{
			this.column = column;
		}
		
		public IANAPortInfoEventArgs(IANAPortInfoColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public IANAPortInfoColumn Column
		{
			get
			{
				return this.column;
			}
		}
		
		public object Value
		{
			get
			{
				return this.value;
			}
		}
	}
}
