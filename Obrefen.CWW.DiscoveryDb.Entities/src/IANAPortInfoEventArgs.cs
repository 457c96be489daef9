#region Using

using System;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// Provides data for the <see cref="IANAPortInfoBase.ColumnChanging"/> Event or <see cref="IANAPortInfoBase.ColumnChanged"/> Event.
	///</summary>
	public class IANAPortInfoEventArgs : System.EventArgs
	{
		/// <summary>
		/// The column the event is raised for.
		/// </summary>
		private IANAPortInfoColumn _column;
		
		/// <summary>
		/// The value of the column.
		/// </summary>
		private object _value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IANAPortInfoEventArgs"/> class
		///	using the supplied parameters.
		///	</summary>
		///	<param name="column">One of the <see cref="IANAPortInfoColumn"/> enumeration values.</param>
		public IANAPortInfoEventArgs(IANAPortInfoColumn column)
		{
			// Without a value, Value is null. The one-argument OnColumnChanging and
			// OnColumnChanged methods in the entity class work the same way.
			_column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IANAPortInfoEventArgs"/> class
		///	using the supplied parameters.
		///	</summary>
		///	<param name="column">One of the <see cref="IANAPortInfoColumn"/> enumeration values.</param>
		///	<param name="value">The value.</param>
		public IANAPortInfoEventArgs(IANAPortInfoColumn column, object value)
		{
			_column = column;
			// The meaning of the value depends on the event. The changing events in the entity
			// code pass the old value and the changed events pass the new one.
			_value = value;
		}

		/// <summary>
		///	Gets whether one of the <see cref="IANAPortInfoColumn"/> enumeration values.
		///	</summary>
		///	<value>One of the <see cref="IANAPortInfoColumn"/> enumeration values.</value>
		public IANAPortInfoColumn Column 
		{ 
			get
			{
				return _column; 
			}
		}
		
		/// <summary>
		///	Gets the value of the <see cref="IANAPortInfoColumn"/> column.
		///	</summary>
		///	<value>The value of the column.</value>
		public object Value 
		{ 
			get { return _value; }
		}
	}
}
