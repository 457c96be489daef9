using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Stores consumable readings, one row per supply per collection. New readings carry s_ASRSend
    /// = 1 until they are sent to the remote support service.
    /// </summary>
    internal class SuppliesDB
		: BaseDB,
		ISuppliesDB
	{
		public SuppliesDB(string Dsn)
			:base(Dsn)
		{
			
		}

        /// <summary>
        /// Removes every reading for the printer, both pending and sent.
        /// </summary>
        public void DeleteByPrinterID(int iPrinterID)
        {
            string SvrSql = "delete from Supplies where s_PrinterID=" + iPrinterID.ToString();
            base.XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, SvrSql);
        }

        /// <summary>
        /// Builds a literal insert statement. The value order must match the column list exactly,
        /// since nothing here pairs a value with its name.
        /// </summary>
        public void InsertByPrinterID(int iPrinterID, DateTime dtCollectedAt, bool blSend, int i32PrtMarkerSuppliesIndex, int i32PrtMarkerSuppliesMarkerIndex, int i32PrtMarkerSuppliesColorantIndex, int i32PrtMarkersSuppliesClass, int i32PrtMarkerSuppliesType, string strPrtMarkersSuppliesDescription, int i32PrtMarkersSuppliesSupplyUnit, long i64PrtMarkersSuppliesMaxCapacity, long i64PrtMarkersSuppliesLevel, int i32PrtmarkerNormalizedIndex, string tonerSerialNumber, string prtMarkerColorantValue)
        {
            //convert bool to 1 or 0
            int iASRSend = System.Convert.ToInt32(blSend);

            // Each AddOleDbValue call is followed by one trailing comma, which is cut off after
            // the last value.
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into [Supplies]"); 
            sb.Append("( [s_PrinterID],[s_CollectedAt],[s_ASRSend],[s_prtMarkerSuppliesIndex],[s_prtMarkerSuppliesMarkerIndex],");
            sb.Append("[s_prtMarkerSuppliesColorantIndex],[s_prtMarkersSuppliesClass],[s_prtMarkerSuppliesType],");
            sb.Append("[s_prtMarkersSuppliesDescription],[s_prtMarkersSuppliesSupplyUnit],[s_prtMarkersSuppliesMaxCapacity],");
            sb.Append("[s_prtMarkersSuppliesLevel],[s_prtMarkersSuppliesNormalizedIndex],[s_tonerSerialNumber],[s_prtMarkerColorantValue]");
            sb.Append(") values ( ");

            AddOleDbValue(ref sb, iPrinterID);
            // The date goes in canonical form, so the delete in DeleteAllExceptLastSetByPrinterID
            // can match s_CollectedAt as text against the same format.
            AddOleDbValue(ref sb, BaseDB.formatCanonicalDate(dtCollectedAt));
            AddOleDbValue(ref sb, iASRSend);
            AddOleDbValue(ref sb, i32PrtMarkerSuppliesIndex);
            AddOleDbValue(ref sb, i32PrtMarkerSuppliesMarkerIndex);
            AddOleDbValue(ref sb, i32PrtMarkerSuppliesColorantIndex);
            AddOleDbValue(ref sb, i32PrtMarkersSuppliesClass);
            AddOleDbValue(ref sb, i32PrtMarkerSuppliesType);
            AddOleDbValue(ref sb, strPrtMarkersSuppliesDescription);
            AddOleDbValue(ref sb, i32PrtMarkersSuppliesSupplyUnit);
            AddOleDbValue(ref sb, i64PrtMarkersSuppliesMaxCapacity);
            AddOleDbValue(ref sb, i64PrtMarkersSuppliesLevel);
            AddOleDbValue(ref sb, i32PrtmarkerNormalizedIndex);
            AddOleDbValue(ref sb, tonerSerialNumber);
            AddOleDbValue(ref sb, prtMarkerColorantValue);

            //trim end , character
            sb = sb.Remove(sb.Length - 1, 1);

            sb.Append(")");

            base.XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sb.ToString());
        }

        /// <summary>
        /// Keeps only the newest collection. Every row with that s_CollectedAt survives, so a full
        /// set of supplies read together stays.
        /// </summary>
        public void DeleteAllExceptLastSetByPrinterID(int iPrinterID)
        {
            string SvrSql = "select top 1 s_CollectedAt from Supplies where s_PrinterID=" + iPrinterID.ToString() + " order by s_CollectedAt desc";
            object retValue;
            retValue = base.XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, SvrSql);
            // With no readings the scalar is not a DateTime and nothing is deleted or updated.
            if (retValue is DateTime)
            {
                DateTime LatestDateTime = (DateTime)retValue;
                // Match by canonical text. If formatting drops sub-second parts that the stored
                // time has, the latest rows could be deleted too.
                SvrSql = "delete from Supplies where s_CollectedAt <> '" + BaseDB.formatCanonicalDate(LatestDateTime) + "' and s_PrinterID = " + iPrinterID.ToString();
                base.XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, SvrSql);
                // The surviving rows are marked as sent and are no longer pending, so
                // GetRecordsForEdgeByPrinterID returns nothing for this printer afterwards.
                SvrSql = "Update supplies set s_ASRSend = "+ (0) +", s_ASRSent="+ (1) + " where  s_PrinterID=" + iPrinterID.ToString();
                base.XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, SvrSql);

            }
        }

        public IDataReader GetRecordsForEdgeByPrinterID(int iPrinterID)
        {
            // Pending readings, oldest first, so they are sent in collection order.
            string SvrSql = string.Format("select * from Supplies where (s_ASRSend={0}) and (s_PrinterID={1}) order by s_CollectedAt asc", 1, iPrinterID.ToString());
            return base.XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, SvrSql);
        }

        public IDataReader GetSentRecordsByPrinterID(int iPrinterID)
        {
            string SvrSql = string.Format("select * from Supplies where (s_PrinterID={0}) and (s_ASRSent={1})", iPrinterID.ToString(), 1);
            return base.XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, SvrSql);
        }

        public IDataReader GetSuppliesByPrinterID(int iPrinterID)
        {
            // The extra argument has no placeholder in the format and is ignored.
            string SvrSql = string.Format("select * from Supplies where (s_PrinterID={0})", iPrinterID.ToString(), 1);
            return base.XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, SvrSql);
        }

        /// <summary>
        /// Despite the parameter names, prtMarkerIndex is matched to s_prtMarkerSuppliesIndex and
        /// prtMarkerSuppliesIndex to s_prtMarkerSuppliesMarkerIndex. Returns -1 when no row
        /// matches.
        /// </summary>
        public int GetSuppliesIDBy(int iPrinterID, int prtMarkerIndex, int prtMarkerSuppliesIndex)
        {
            string SvrSql = string.Format("select s_SuppliesID from Supplies where (s_PrinterID={0} and s_prtMarkerSuppliesIndex={1} and s_prtMarkerSuppliesMarkerIndex={2})", iPrinterID.ToString(), prtMarkerIndex, prtMarkerSuppliesIndex);
            object retValue = base.XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, SvrSql);
            // ExecuteScalar returns null when no row matches, which maps to -1. Several matches
            // yield whichever row comes first.
            if (retValue != null)
            {
                return (int)retValue;
            }
            return -1;
        }
        /// <summary>
        /// Returns the ID of one supply row of the printer, or -1 if it has none. Which row it is
        /// when there are several is not fixed, since there is no order by.
        /// </summary>
        public int GetSuppliesIDBy(int iPrinterID)
        {
            string SvrSql = string.Format("select s_SuppliesID from Supplies where (s_PrinterID={0})", iPrinterID.ToString());
            object retValue = base.XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, SvrSql);
            if (retValue != null)
            {
                return (int)retValue;
            }
            return -1;
        }
	}
}
