using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Stores finisher supply level samples per printer as literal SQL built by the base class
	/// helpers.
	/// </summary>
	internal class FinisherSuppliesDB : BaseDB, IFinisherSuppliesDB
	{
		public FinisherSuppliesDB( string Dsn ) : 
			base( Dsn )
		{
		}

        public void InsertByPrinterID(int iPrinterID, DateTime dtCollectedAt, bool blSend, int i32PrtFinisherSuppliesClass, int i32PrtFinisherSuppliesType, string strPrtFinisherSuppliesDescription, int i32PrtFinisherSuppliesUnit, Int64 i64PrtFinisherSuppliesMaxCapacity, Int64 i64PrtFinisherSuppliesLevel)
		{
			StringBuilder strSQL = new StringBuilder("INSERT INTO [FinisherSuppliesLevel]( [fs_PrinterId], [fs_CollectedAt],");
			strSQL.Append("[fs_Send] , [fs_FinisherSuppliesClass] , [fs_FinisherSuppliesType] , [fs_FinisherSuppliesDescription], [fs_FinisherSuppliesUnit] ,");	
			strSQL.Append("[fs_FinisherSuppliesMaxCapacity], [fs_FinisherSuppliesLevel] ");					
			strSQL.Append(") VALUES ( ");

			// Each AddOleDbValue call adds the value plus a trailing separator, so the order must
			// match the column list above.
			AddOleDbValue(ref strSQL, iPrinterID);
						
			AddOleDbValue(ref strSQL, formatCanonicalDate(dtCollectedAt));
			// fs_Send is always stored as 0; the blSend argument is ignored.
			AddOleDbValue(ref strSQL, 0 );
			AddOleDbValue(ref strSQL, i32PrtFinisherSuppliesClass);			
			AddOleDbValue(ref strSQL, i32PrtFinisherSuppliesType);
			AddOleDbValue(ref strSQL, strPrtFinisherSuppliesDescription);			
			AddOleDbValue(ref strSQL, i32PrtFinisherSuppliesUnit);
			AddOleDbValue(ref strSQL, i64PrtFinisherSuppliesMaxCapacity	);			
			AddOleDbValue(ref strSQL, i64PrtFinisherSuppliesLevel );			
			// Drops the separator left after the last value before the closing parenthesis.
			strSQL = strSQL.Remove( strSQL.Length -1, 1 );

			strSQL.Append(")");			
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, strSQL.ToString() );
		}

		public IDataReader GetFinisherSuppliesByPrinterID(int iPrinterID )
		{
			// The extra format argument 1 has no placeholder and never appears in the query.
			string strSQL = string.Format("select * from [FinisherSuppliesLevel] where (fs_PrinterID={0})",
				iPrinterID.ToString(), 1);
			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL );
		}

		/// <summary>
		/// Removes every sample for the printer, not just the latest.
		/// </summary>
		public void DeleteByPrinterID( int iPrinterID )
		{
			string strSQL ="delete from [FinisherSuppliesLevel] where fs_PrinterID=" + iPrinterID.ToString();			
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, strSQL );
		}
	}
}
