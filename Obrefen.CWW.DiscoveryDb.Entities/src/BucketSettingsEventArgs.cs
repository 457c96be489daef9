#region Using directives

using System;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// <see cref="BucketSettings"/> event arguments passed to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.BucketSettings.ColumnChanging"/> and <see cref="Obrefen.CWW.DiscoveryDb.Entities.BucketSettings.ColumnChanged"/> event.
	/// </summary>
	public class BucketSettingsEventArgs : System.EventArgs
	{
		private BucketSettingsColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private object		 value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsEventArgs"/> class.
		/// </summary>
		/// <param name="column">One of the <see cref="BucketSettingsColumn"/> enumeration values.</param>
		public BucketSettingsEventArgs(BucketSettingsColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsEventArgs"/> class.
		/// </summary>
		/// <param name="column">One of the <see cref="BucketSettingsColumn"/> enumeration values.</param>
		/// <param name="value">The value to associate with the column.</param>
		public BucketSettingsEventArgs(BucketSettingsColumn column, Object value)
		{
			this.column = column;
			// ColumnChanging passes the old value here while ColumnChanged passes the new one,
			// despite the Value description.
			this.value = value;
		}
		
		/// <summary>
		/// Gets the <see cref="BucketSettingsColumn"/> associated with th event.
		/// </summary>
		public BucketSettingsColumn Column
		{
			get
			{
				return this.column;
			}
		}
		
		/// <summary>
		/// Gets the new value associated with the column.
		/// </summary>
		public Object  Value
		{
			get
			{
				return this.value;
			}
		}
	}
}
