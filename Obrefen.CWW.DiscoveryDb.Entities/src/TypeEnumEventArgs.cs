#region Using Directives

using System;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region TypeEnumEventArgs
	/// <summary>
	/// TypeEnum Event Argument class
	/// </summary>
	public class TypeEnumEventArgs : EventArgs
	{
		/// <summary>
		/// The column and value are fixed at construction. There are no setters.
		/// </summary>
		private TypeEnumColumn column;
		private object value;

		/// <summary>
		/// Creates a new instance of the <see cref="TypeEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column"></param>
		public TypeEnumEventArgs(TypeEnumColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="TypeEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="value"></param>
		public TypeEnumEventArgs(TypeEnumColumn column, object value)
		{
			this.column = column;
			// Value is null when the single-argument constructor is used, as the OnColumnChanging
			// and OnColumnChanged overloads without a value do.
			this.value = value;
		}

		/// <summary>
		/// Returns the column to change.
		/// </summary>
		public TypeEnumColumn Column
		{
			get{ return column; }
		}

		/// <summary>
		/// Returns the value that is awaiting change.
		/// </summary>
		public object Value
		{
			get{ return value; }
		}
	}
	#endregion
} // End Namespace
