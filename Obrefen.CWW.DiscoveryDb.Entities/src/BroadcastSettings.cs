using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'BroadcastSettings' table. [No description found]
	///</summary>
	[Serializable]
	[CLSCompliant(true)]	
	public class BroadcastSettings : BroadcastSettingsBase
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="BroadcastSettings"/> instance.
		///</summary>
		public BroadcastSettings():base(){}
		#endregion
	}	
	#region BroadcastSettingsColumn Enum

	/// <summary>
	/// Enumerate the BroadcastSettings columns.
	/// </summary>
	public enum BroadcastSettingsColumn : int
	{
		[EnumTextValue("PrimKey")]
		[ColumnEnum("PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		[EnumTextValue("MethodPK")]
		[ColumnEnum("MethodPK", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		MethodPK = 2,
		[EnumTextValue("BCSubnetInt")]
		[ColumnEnum("BCSubnetInt", typeof(System.Int64), System.Data.DbType.Int64, false, false, false)]
		BCSubnetInt = 3,
		[EnumTextValue("BCSubnet")]
		[ColumnEnum("BCSubnet", typeof(System.String), System.Data.DbType.String, false, false, false, 15)]
		BCSubnet = 4,
		[EnumTextValue("BCSubnetMask")]
		[ColumnEnum("BCSubnetMask", typeof(System.String), System.Data.DbType.String, false, false, false, 15)]
		BCSubnetMask = 5,
		[EnumTextValue("BCComment")]
		[ColumnEnum("BCComment", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		BCComment = 6,
	}//End enum

	#endregion BroadcastSettingsColumn Enum

    

	#region BroadcastSettingsEventArgs class
	/// <summary>
	/// Provides data for the BroadcastSettings events.
	/// </summary>
	public class BroadcastSettingsEventArgs : EventArgs
	{
		/// <summary>
		/// Defaults to PrimKey, so a missing column argument would point at the primary key.
		/// </summary>
		private BroadcastSettingsColumn column = BroadcastSettingsColumn.PrimKey;
		/// <summary>
		/// Stays null when only the column is given.
		/// </summary>
		private object value = null;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="BroadcastSettingsEventArgs"/> class.
		/// </summary>
		/// <param name="column">Enumeration equivalence of the column that was effected.</param>
		public BroadcastSettingsEventArgs( BroadcastSettingsColumn column ) : base()
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="BroadcastSettingsEventArgs"/> class.
		/// </summary>
		/// <param name="column">Enumeration equivalence of the column that was effected.</param>
		/// <param name="value">A value.</param>
		public BroadcastSettingsEventArgs( BroadcastSettingsColumn column, object value ) : base()
		{
			this.column = column;
			// Stored as it is passed, with no check against the column's type.
			this.value = value;
		}
		
		/// <summary>
		/// Returns the Enumeration equivalence of the column that was effected.
		/// </summary>
		public BroadcastSettingsColumn Column
		{
			get
			{
				return column;
			}
		}
		
		/// <summary>
		/// Value of the individual column's property.
		/// </summary>
		public object Value
		{
			get
			{
				// Null can mean either that no value was given or a real null value.
				return value;
			}
		}
	}
	#endregion BroadcastSettingsEventArgs class
} // End namespace
