using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.Sql
{
	internal class PrinterCustomColumnsDB : BaseDB, IPrinterCustomColumnsDB
	{
		[Obsolete("Don't use PrinterCustomColumnsDB( GS.Dsn ); use PrinterCustomColumnsDB( string Dsn ) instead")]
		public PrinterCustomColumnsDB() 
		{
		}

		public PrinterCustomColumnsDB(string Dsn)
			: base(Dsn)
		{
		}

		public bool deleteCustomProperty( string strCustProp	)
		{

			// The connection is inside a using block, so it is released
			// even if ExecuteNonQuery throws and Close is skipped.
			using (SqlConnection testConn = new SqlConnection (Dsn))
			using (SqlCommand cmd = new SqlCommand ("PrinterCustomColumns_DeleteCustomProperty", testConn))
			{
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddWithValue("@strCustProp", strCustProp);
			
				testConn.Open();
				cmd.ExecuteNonQuery();
				testConn.Close();
			}

			return true;
			
		}
	}
}
