using System;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region XcmSvcMonServiceTableEventArgs
	/// <summary>
	/// Provides event data for entityChanging and entityChanged events
	/// </summary>
	public class XcmSvcMonServiceTableEventArgs : EventArgs
	{
		#region Variables
		private XcmSvcMonServiceTableColumn column;
		/// <summary>
		/// Null when the single-argument constructor is used.
		/// </summary>
		private object value;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="XcmSvcMonServiceTableEventArgs"/> class.
		/// </summary>
		public XcmSvcMonServiceTableEventArgs(XcmSvcMonServiceTableColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XcmSvcMonServiceTableEventArgs"/> class.
		/// </summary>
		public XcmSvcMonServiceTableEventArgs(XcmSvcMonServiceTableColumn column, object value)
		{
			this.column = column;
			// The value is kept as the sender gave it, boxed as an object, so a handler must cast
			// it to the column's type.
			this.value = value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the column being changed.
		/// </summary>
		/// <value>The column.</value>
		public XcmSvcMonServiceTableColumn Column
		{
			get {return column;}
		}

		/// <summary>
		/// Gets the column value.
		/// </summary>
		/// <value>The column value.</value>
		public object Value
		{
			get {return value;}
		}
		#endregion
	}
	#endregion
}
