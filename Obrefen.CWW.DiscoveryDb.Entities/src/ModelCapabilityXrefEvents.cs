using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region ModelCapabilityXrefEventHandler

	/// <summary>
	/// Represents the method that will handle the <see cref="ModelCapabilityXref.ColumnChanging"/> and <see cref="ModelCapabilityXref.ColumnChanged"/> events.
	/// </summary>
	public delegate void ModelCapabilityXrefEventHandler(object sender, ModelCapabilityXrefEventArgs e);
	#endregion

	#region ModelCapabilityXrefEventArgs
	/// <summary>
	/// Provides data for the <seealso cref="ModelCapabilityXref.ColumnChanging"/> and <seealso cref="ModelCapabilityXref.ColumnChanged"/> events.
	/// </summary>
	public class ModelCapabilityXrefEventArgs : System.EventArgs
	{
		/// <summary>
		/// Identifies which column is changing or has changed.
		/// </summary>
		private ModelCapabilityXrefColumn column;

		/// <summary>
		/// For the changing event this holds the old value, and for the changed event it holds the
		/// new value, as the entity setters pass them.
		/// </summary>
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityXrefEventArgs"/> class.
		/// </summary>
		/// <param name="column"><c>ModelCapabilityXrefColumn</c> instance.</param>
		public ModelCapabilityXrefEventArgs(ModelCapabilityXrefColumn column)
		{
			// Value stays null when this constructor is used.
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityXrefEventArgs"/> class.
		/// </summary>
		/// <param name="column"><c>ModelCapabilityXrefColumn</c> to perform a change event on.</param>
		/// <param name="value"><c>System.Object</c> value.</param>
		public ModelCapabilityXrefEventArgs(ModelCapabilityXrefColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the <see cref="ModelCapabilityXrefColumn"/> column being changed or changed.
		/// </summary>
		public ModelCapabilityXrefColumn Column
		{
			get {return column;}
		}

		/// <summary>
		/// Gets the value for the <see cref="ModelCapabilityXrefColumn"/>.
		/// </summary>
		public object Value
		{
			get {return value;}
		}
	}
	#endregion
}
