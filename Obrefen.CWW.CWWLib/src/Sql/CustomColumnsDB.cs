using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	internal class CustomColumnsDB : BaseDB, Obrefen.CWW.CWWLib.ICustomColumnsDB
	{

		#region Constructor
		/// <summary>
		/// Builds with the base class default constructor, so Dsn comes from wherever BaseDB sets
		/// it.
		/// </summary>
		[Obsolete("Don't use ComputersDB( GS.Dsn ); use ComputersDB( string Dsn ) instead")]
		public CustomColumnsDB() : base(){}

		//constructor
		public CustomColumnsDB(string Dsn) : base( Dsn ){}

		#endregion //Constructor
		
		#region SetData
		/// <summary>
		/// Sets the Meta Data for a custom column
		/// </summary>
		/// <param name="intColID">The id of the custom column to be modified</param>
		/// <param name="blnEnableFilter">Indicates whether this custom column has filter enabled</param>
		/// <param name="blnEnforceUniqueness">Indicates whether this custom column enforces uniqueness</param>
		public bool setCustomColMetaData(int intColID, bool blnEnableFilter, bool blnEnforceUniqueness,bool blnEnable )
		{

			using(SqlConnection conn = new SqlConnection(Dsn)){
			SqlCommand cmd = new SqlCommand("customColumns_Update", conn);
			// Add(string, object) infers the SQL types from the CLR values (int and bit).
			cmd.Parameters.Add("@cc_id",intColID);
			cmd.Parameters.Add("@cc_filterEnabled",blnEnableFilter);
			cmd.Parameters.Add("@cc_enforceUniqueness", blnEnforceUniqueness);
			cmd.Parameters.Add("@cc_enabled",  blnEnable);
			cmd.CommandTimeout = 30;
			cmd.CommandType=CommandType.StoredProcedure;
			conn.Open();
			cmd.ExecuteNonQuery();
			conn.Close();
			}

			// Always true; failures surface only as exceptions.
			return true;
		}
		#endregion
		
		#region disableProperty
		/// <summary>
		/// Disables the property
		/// </summary>
		public void disableProperty(int colID)
		{
			// Positional parameter binding: the column id must be the procedure's first parameter.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(this.Dsn, "customColumns_Disable", new object[]{colID});			
		}
		#endregion
		
		#region getCustomColMetaData
		/// <summary>
		/// This method calls the CustomColumns_Get SPROC, which returns all the meta data for a column
		/// </summary>
		/// <returns>The CustomColumns object containing the meta data for the given column.</returns>
		public Entities.CustomColumns getCustomColMetaData(int intColID)
		{
			// When no row matches, a default object is returned with CCId left unset.
			Entities.CustomColumns mycol = new Entities.CustomColumns();

			using(SqlConnection conn = new SqlConnection(Dsn)){
				SqlCommand cmd = new SqlCommand("customColumns_Get" ,conn);
				cmd.Parameters.Add("@cc_id",intColID);
				cmd.CommandTimeout = 30;
				cmd.CommandType=CommandType.StoredProcedure;
				conn.Open();
				using(SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))//populate the structure
				{
					// If several rows come back, the last one's values win.
					while (dr.Read())
					{
						// The id is taken from the argument, not from the row.
						mycol.CCId = intColID;
						mycol.FilterEnabled = Convert.ToBoolean(dr["cc_filterEnabled"]);
						mycol.EnforceUniqness = Convert.ToBoolean(dr["cc_enforceUniqueness"]);
						mycol.enabled =   Convert.ToBoolean(dr["cc_enabled"]);
					}
				}
			}
			return mycol;
		}
		#endregion

		#region getDeviceWithCustomColumnData1Duplicate
		public bool getDeviceWithCustomColumnData1Duplicate()
		{
			bool foundDup = false;
			using(SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("printer_GetPrinterWithCustomColumnData1Duplicate" ,conn);
				cmd.CommandTimeout = 30;
				cmd.CommandType=CommandType.StoredProcedure;
				conn.Open();
				// CloseConnection ties the connection's closing to the reader, and the using block
				// disposes it again.
				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// A single row from the procedure is enough to report a duplicate; its contents
				// are never read.
				foundDup = dr.Read();
				dr.Close();
			}//using conn-->closed
			return foundDup;
		}
		#endregion

		#region getDeviceWithCustomColumnData2Duplicate
		public bool getDeviceWithCustomColumnData2Duplicate()
		{
			bool foundDup = false;
			using(SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("printer_GetPrinterWithCustomColumnData2Duplicate" ,conn);
				cmd.CommandTimeout = 30;
				cmd.CommandType=CommandType.StoredProcedure;
				conn.Open();
				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				foundDup = dr.Read();
				dr.Close();
			}//using conn-->closed
			return foundDup;
		}
		#endregion

		#region getDeviceWithCustomColumnData3Duplicate
		public bool getDeviceWithCustomColumnData3Duplicate()
		{
			bool foundDup = false;
			using(SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("printer_GetPrinterWithCustomColumnData3Duplicate" ,conn);
				cmd.CommandTimeout = 30;
				cmd.CommandType=CommandType.StoredProcedure;
				conn.Open();
				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				foundDup = dr.Read();
				dr.Close();
			}//using conn-->closed
			return foundDup;
		}
		#endregion

		#region getDeviceWithCustomColumnData4Duplicate
		public bool getDeviceWithCustomColumnData4Duplicate()
		{
			bool foundDup = false;
			using(SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("printer_GetPrinterWithCustomColumnData4Duplicate" ,conn);
				cmd.CommandTimeout = 30;
				cmd.CommandType=CommandType.StoredProcedure;
				conn.Open();
				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				foundDup = dr.Read();
				dr.Close();
			}//using conn-->closed
			return foundDup;
		}
		#endregion

		#region getDeviceWithCustomColumnData5Duplicate
		public bool getDeviceWithCustomColumnData5Duplicate()
		{
			bool foundDup = false;
			using(SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("printer_GetPrinterWithCustomColumnData5Duplicate" ,conn);
				cmd.CommandTimeout = 30;
				cmd.CommandType=CommandType.StoredProcedure;
				conn.Open();
				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				foundDup = dr.Read();
				dr.Close();
			}//using conn-->closed
			return foundDup;
		}
		#endregion
	}
}
