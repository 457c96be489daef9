using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using System.Data.SqlServerCe;

using Obrefen.CWW;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Detail rows for printer supplies, keyed by printer, supply index and marker index.
	/// </summary>
	class XcmHrDetailTableDB : BaseDB, IXcmHrDetailTableDB
	{
		public XcmHrDetailTableDB(string Dsn) : base(Dsn)
		{}

        /// <summary>
        /// The nine values must be appended in the same order as the column list above.
        /// </summary>
        public void InsertBySuppliesID(int xcm_PrinterID, int xcm_prtMarkerSuppliesIndex, int xcm_prtMarkerSuppliesMarkerIndex,
            int xcm_HrDetailType, int xcm_HrDetailUnitClass, int xcm_HrDetailUnit, int xcm_HrDetailInteger, string xcm_HrDetailString, 
            string xcm_HrDetailDescription)
        {
			System.Text.StringBuilder sqlBuff = new System.Text.StringBuilder("insert into [xcmHrDetailTable]");
            sqlBuff.Append("( [xcm_PrinterID],[xcm_prtMarkerSuppliesIndex],[xcm_prtMarkerSuppliesMarkerIndex],[xcm_HrDetailType],");
            sqlBuff.Append("[xcm_HrDetailUnitClass],[xcm_HrDetailUnit],[xcm_HrDetailInteger],[xcm_HrDetailString],");
            sqlBuff.Append("[xcm_HrDetailDescription]");
			sqlBuff.Append(") values ( ");
			AddOleDbValue(ref sqlBuff,xcm_PrinterID);
			AddOleDbValue(ref sqlBuff,xcm_prtMarkerSuppliesIndex);
			AddOleDbValue(ref sqlBuff,xcm_prtMarkerSuppliesMarkerIndex);
			AddOleDbValue(ref sqlBuff,xcm_HrDetailType);
			AddOleDbValue(ref sqlBuff,xcm_HrDetailUnitClass);
			AddOleDbValue(ref sqlBuff,xcm_HrDetailUnit);
			AddOleDbValue(ref sqlBuff,xcm_HrDetailInteger);
            DateTime parsedDateTime;
            // Anything that DateTime.TryParse cannot read, including null, is stored as an empty
            // string. The check uses the current culture.
            if(!DateTime.TryParse(xcm_HrDetailString, out parsedDateTime)) xcm_HrDetailString = "";
            AddOleDbValue(ref sqlBuff,xcm_HrDetailString);
			AddOleDbValue(ref sqlBuff,xcm_HrDetailDescription);

			// Removing the trailing separator to make the statement valid.
			sqlBuff = sqlBuff.Remove(sqlBuff.Length-1,1);
			sqlBuff.Append(")");

			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlBuff.ToString());
        }

        public IDataReader GetByPrinterID(int xcm_PrinterID, int xcm_prtMarkerSuppliesIndex, int xcm_prtMarkerSuppliesMarkerIndex)
        {
            string sqlstr = string.Format("select * from [xcmHrDetailTable] where (xcm_PrinterID={0} and xcm_prtMarkerSuppliesIndex={1}" +
                " and xcm_prtMarkerSuppliesMarkerIndex={2} )", xcm_PrinterID, xcm_prtMarkerSuppliesIndex, xcm_prtMarkerSuppliesMarkerIndex);
            return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlstr);
        }

        /// <summary>
        /// Joins supplies to their detail rows on printer and supply index, filtering on fixed
        /// detail type, unit and supply type codes taken as-is from the SQL text. The caller has to
        /// dispose the reader.
        /// </summary>
        public IDataReader GetInkStickUsageByPrinterID(int xcm_PrinterID)
        {
            string sqlstr = string.Format("SELECT DT.xcm_HrDetailType,DT.xcm_HrDetailInteger,S.s_prtMarkerColorantValue,DT.xcm_HrDetailDescription,DT.xcm_HrDetailUnit " +
                "FROM Supplies  S INNER JOIN xcmHrDetailTable  DT ON S.s_printerID = DT.xcm_PrinterID AND DT.xcm_prtMarkerSuppliesIndex = S.s_prtmarkersuppliesindex " +
                "WHERE(S.s_PrinterID = {0}) and DT.xcm_HrDetailType =20  and DT.xcm_HrDetailUnit =100 and (S.s_prtMarkerSuppliesType= 12 or S.s_prtMarkerSuppliesType= 3)", xcm_PrinterID);
            return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlstr);
        }

        public void DeleteByPrinterID(int xcm_PrinterID)
        {
            string sqlstr = string.Format("Delete from [xcmHrDetailTable] where (xcm_PrinterID={0})", xcm_PrinterID);
            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlstr);
        }
    }
}
