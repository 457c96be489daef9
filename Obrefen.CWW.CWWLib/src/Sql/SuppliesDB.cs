using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for printer supply rows in the Supplies table, keyed by printer ID.
	/// </summary>
	class SuppliesDB : BaseDB, ISuppliesDB
	{
		public SuppliesDB(string Dsn) : base(Dsn)
		{
		}

		public void DeleteByPrinterID(int iPrinterID)
		{
			// local variables
			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("Supplies_DeleteByPrinterID", conn))
				{
					cmd.Parameters.Add("@iPrinterID", iPrinterID);
					cmd.CommandTimeout = 30;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Replaces the supply row that has the same description for this printer: the delete and
		/// the insert go in one batch, so at most one row per printer and description survives each
		/// call. Rows saved with a NULL description are never matched by the delete, because = does
		/// not match NULL.
		/// </summary>
		public void InsertByPrinterID(int iPrinterID, DateTime dtCollectedAt, bool blSend,
			int i32PrtMarkerSuppliesIndex, int i32PrtMarkerSuppliesMarkerIndex, int i32PrtMarkerSuppliesColorantIndex,
			int i32PrtMarkersSuppliesClass, int i32PrtMarkerSuppliesType, string strPrtMarkersSuppliesDescription,
			int i32PrtMarkersSuppliesSupplyUnit, Int64 i64PrtMarkersSuppliesMaxCapacity, Int64 i64PrtMarkersSuppliesLevel,
			int i32PrtmarkerNormalizedIndex, string tonerSerialNumber, string prtMarkerColorantValue)
		{
			// The printer ID is sent twice, as @s_PrinterID for the delete and @PrinterID for the
			// insert; both must carry the same value.
			var strSQL = "Delete from [Supplies] WHERE ([s_prtMarkersSuppliesDescription] = @prtMarkersSuppliesDescription  AND [s_PrinterID]" +
				" = @s_PrinterID);insert into [Supplies]( [s_PrinterID],[s_CollectedAt],[s_ASRSend],[s_prtMarkerSuppliesIndex],[s_prtMarkerSuppliesMarkerIndex],[s_prtMarkerSuppliesColorantIndex],[s_prtMarkersSuppliesClass],[s_prtMarkerSuppliesType],[s_prtMarkersSuppliesDescription],[s_prtMarkersSuppliesSupplyUnit],[s_prtMarkersSuppliesMaxCapacity],[s_prtMarkersSuppliesLevel],[s_prtMarkersSuppliesNormalizedIndex],[s_tonerSerialNumber],[s_prtMarkerColorantValue]) values ( @PrinterID,@s_CollectedAt,@s_ASRSend,@s_prtMarkerSuppliesIndex,@s_prtMarkerSuppliesMarkerIndex,@s_prtMarkerSuppliesColorantIndex,@s_prtMarkersSuppliesClass,@s_prtMarkerSuppliesType,@s_prtMarkersSuppliesDescription,@s_prtMarkersSuppliesSupplyUnit,@s_prtMarkersSuppliesMaxCapacity,@s_prtMarkersSuppliesLevel,@s_prtMarkersSuppliesNormalizedIndex,@s_tonerSerialNumber,@s_prtMarkerColorantValue )";

			var pars = new List<SqlParameter>();
			pars.Add(new SqlParameter("@prtMarkersSuppliesDescription", strPrtMarkersSuppliesDescription));
			pars.Add(new SqlParameter("@s_PrinterID", iPrinterID));
			pars.Add(new SqlParameter("@PrinterID", iPrinterID));
			// CollectedAt is sent as a sortable "s" string, such as 2024-03-05T14:07:09, which SQL
			// Server converts whatever its language settings. Fractional seconds are dropped.
			pars.Add(new SqlParameter("@s_CollectedAt", dtCollectedAt.ToString("s")));
			// bool is sent as 1 or 0.
			pars.Add(new SqlParameter("@s_ASRSend", Convert.ToInt32(blSend)));
			pars.Add(new SqlParameter("@s_prtMarkerSuppliesIndex", i32PrtMarkerSuppliesIndex));
			pars.Add(new SqlParameter("@s_prtMarkerSuppliesMarkerIndex", i32PrtMarkerSuppliesMarkerIndex));
			pars.Add(new SqlParameter("@s_prtMarkerSuppliesColorantIndex", i32PrtMarkerSuppliesColorantIndex));
			pars.Add(new SqlParameter("@s_prtMarkersSuppliesClass", i32PrtMarkersSuppliesClass));
			pars.Add(new SqlParameter("@s_prtMarkerSuppliesType", i32PrtMarkerSuppliesType));
			pars.Add(new SqlParameter("@s_prtMarkersSuppliesDescription", strPrtMarkersSuppliesDescription));
			pars.Add(new SqlParameter("@s_prtMarkersSuppliesSupplyUnit", i32PrtMarkersSuppliesSupplyUnit));
			pars.Add(new SqlParameter("@s_prtMarkersSuppliesMaxCapacity", i64PrtMarkersSuppliesMaxCapacity));
			pars.Add(new SqlParameter("@s_prtMarkersSuppliesLevel", i64PrtMarkersSuppliesLevel));
			pars.Add(new SqlParameter("@s_prtMarkersSuppliesNormalizedIndex", i32PrtmarkerNormalizedIndex));
			// If tonerSerialNumber or prtMarkerColorantValue is null, the SqlParameter value is
			// null, which ADO.NET treats as not supplied, and the batch fails. Pass DBNull.Value
			// to store NULL.
			pars.Add(new SqlParameter("@s_tonerSerialNumber", tonerSerialNumber));
			pars.Add(new SqlParameter("@s_prtMarkerColorantValue", prtMarkerColorantValue));
			SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, strSQL, pars, true);
		}

		public void DeleteAllExceptLastSetByPrinterID(int iPrinterID)
		{
			// local variables
			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("Supplies_DeleteAllExceptLastSetByPrinterID", conn))
				{
					cmd.Parameters.Add("@iPrinterID", iPrinterID);
					cmd.CommandTimeout = 30;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		public IDataReader GetRecordsForEdgeByPrinterID(int iPrinterID)
		{
			// local variables
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand thisCommand = new SqlCommand("Supplies_GetRecordsForEdgeByPrinterID", conn)
			{
				Parameters =
				{
					{"@iPrinterID", iPrinterID}
				},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};

			// do the work
			thisCommand.Connection.Open();
			return thisCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader GetSentRecordsByPrinterID(int iPrinterID)
		{
			// local variables
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand thisCommand = new SqlCommand("Supplies_GetSentRecordsByPrinterID", conn)
			{
				Parameters =
				{
					{"@iPrinterID", iPrinterID}
				},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};

			// do the work
			thisCommand.Connection.Open();
			return thisCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader GetSuppliesByPrinterID(int iPrinterID)
		{
			// Format receives an extra argument (1) that has no placeholder, so it is ignored. An
			// int formats only as digits, so the text stays numeric.
			string sSQL = string.Format("select * from Supplies where (s_PrinterID={0})", iPrinterID.ToString(), 1);

			return SqlUtils.GetSQLDataReader(this.Dsn, CommandType.Text, sSQL);
		}

		/// <summary>
		/// prtMarkerIndex is matched against s_prtMarkerSuppliesIndex and prtMarkerSuppliesIndex
		/// against s_prtMarkerSuppliesMarkerIndex, in that order.
		/// </summary>
		public int GetSuppliesIDBy(int iPrinterID, int prtMarkerIndex, int prtMarkerSuppliesIndex)
		{
			string sSQL = string.Format("select s_SuppliesID from Supplies where (s_PrinterID={0} and s_prtMarkerSuppliesIndex={1} and s_prtMarkerSuppliesMarkerIndex={2})", iPrinterID.ToString(), prtMarkerIndex, prtMarkerSuppliesIndex);
			object objRet = SqlUtils.ExecuteScaler(this.Dsn, CommandType.Text, sSQL);
			// -1 means no row matched. When several rows match, the first row returned wins, so
			// the result is not ordered.
			if (objRet != null)
				return (int)objRet;
			else
				return -1;
		}

		/// <summary>
		/// Returns the first s_SuppliesID found for the printer, with no ordering, or -1 if the
		/// printer has no rows.
		/// </summary>
		public int GetSuppliesIDBy(int iPrinterID)
		{
			string sSQL = string.Format("select s_SuppliesID from Supplies where (s_PrinterID={0})", iPrinterID.ToString());
			object objRet = SqlUtils.ExecuteScaler(this.Dsn, CommandType.Text, sSQL);
			if (objRet != null)
				return (int)objRet;
			else
				return -1;
		}
	}
}
