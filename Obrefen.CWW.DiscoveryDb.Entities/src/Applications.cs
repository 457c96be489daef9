using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'Applications' table. [No description found]
	///</summary>
	[Serializable]
	[CLSCompliant(true)]	
	public class Applications : ApplicationsBase
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="Applications"/> instance.
		///</summary>
		public Applications():base(){}
		#endregion
	}	
	#region ApplicationsColumn Enum

	/// <summary>
	/// Enumerate the Applications columns.
	/// </summary>
	public enum ApplicationsColumn : int
	{
		///<summary>
		/// PrimKey : 
		///</summary>
		PrimKey = 0,
		///<summary>
		/// Ap_CompRowID : 
		///</summary>
		Ap_CompRowID = 1,
		///<summary>
		/// Ap_Name : 
		///</summary>
		Ap_Name = 2,
		///<summary>
		/// Ap_Version : 
		///</summary>
		Ap_Version = 3,
		///<summary>
		/// Ap_Url : 
		///</summary>
		Ap_Url = 4,
		///<summary>
		/// Ap_TimeDetected : 
		///</summary>
		Ap_TimeDetected = 5,
		///<summary>
		/// Ap_MethodOfDetection : 
		///</summary>
		Ap_MethodOfDetection = 6,
	}//End enum

	#endregion ApplicationsColumn Enum

    

	#region ApplicationsEventArgs class
	/// <summary>
	/// Provides data for the Applications events.
	/// </summary>
	public class ApplicationsEventArgs : EventArgs
	{
		/// <summary>
		/// Starts as PrimKey, so the single-argument constructor always sets the column, while
		/// Value stays null.
		/// </summary>
		private ApplicationsColumn column = ApplicationsColumn.PrimKey;
		private object value = null;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationsEventArgs"/> class.
		/// </summary>
		/// <param name="column">Enumeration equivalence of the column that was effected.</param>
		public ApplicationsEventArgs( ApplicationsColumn column ) : base()
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationsEventArgs"/> class.
		/// </summary>
		/// <param name="column">Enumeration equivalence of the column that was effected.</param>
		/// <param name="value">A value.</param>
		public ApplicationsEventArgs( ApplicationsColumn column, object value ) : base()
		{
			this.column = column;
			// Holds whatever the caller passes; the entity setters pass the old value to
			// ColumnChanging and the new value to ColumnChanged.
			this.value = value;
		}
		
		/// <summary>
		/// Returns the Enumeration equivalence of the column that was effected.
		/// </summary>
		public ApplicationsColumn Column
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
				// Null when the single-argument constructor was used, so handlers cannot tell a
				// null column value from no value given.
				return value;
			}
		}
	}
	#endregion ApplicationsEventArgs class
} // End namespace
