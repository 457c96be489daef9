using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data Access Layer used to access HR detail data of device supplies
    /// </summary>
    class XcmHrDetailTableDB : BaseDB, IXcmHrDetailTableDB
    {
        #region public methods

        /// <summary>
        /// Constructor how to get the connectionstring
        /// </summary>
        /// <param name="Dsn"></param>
        public XcmHrDetailTableDB(string Dsn) : base(Dsn) { }



        /// <summary>
        /// Add HRDetail
        /// </summary>
        /// <param name="xcm_PrinterID"></param>
        /// <param name="xcm_prtMarkerSuppliesIndex"></param>
        /// <param name="xcm_prtMarkerSuppliesMarkerIndex"></param>
        /// <param name="xcm_HrDetailType"></param>
        /// <param name="xcm_HrDetailUnitClass"></param>
        /// <param name="xcm_HrDetailUnit"></param>
        /// <param name="xcm_HrDetailInteger"></param>
        /// <param name="xcm_HrDetailString"></param>
        /// <param name="xcm_HrDetailDescription"></param>
        public void InsertBySuppliesID(int xcm_PrinterID, int xcm_prtMarkerSuppliesIndex, int xcm_prtMarkerSuppliesMarkerIndex,
            int xcm_HrDetailType, int xcm_HrDetailUnitClass, int xcm_HrDetailUnit, int xcm_HrDetailInteger,string xcm_HrDetailString,string xcm_HrDetailDescription)
        {
            string Insert = "insert into [xcmHrDetailTable](" +
              " [xcm_PrinterID]," +
              " [xcm_prtMarkerSuppliesIndex]," +
              " [xcm_prtMarkerSuppliesMarkerIndex]," +
              "[xcm_HrDetailType]," +
              "[xcm_HrDetailUnitClass]," +
              "[xcm_HrDetailUnit]," +
              "[xcm_HrDetailInteger]," +
              "[xcm_HrDetailString]," +
              "[xcm_HrDetailDescription])" +
              " values (" +
              " @xcm_PrinterID," +
              " @xcm_prtMarkerSuppliesIndex," +
              " @xcm_prtMarkerSuppliesMarkerIndex," +
              " @xcm_HrDetailType," +
              " @xcm_HrDetailUnitClass," +
              " @xcm_HrDetailUnit," +
              " @xcm_HrDetailInteger," +
              " @xcm_HrDetailString," +
              " @xcm_HrDetailDescription)";

			DateTime dt;
			// Only a string that DateTime.TryParse accepts is stored; anything else, including
			// null, is written as an empty string, so this column holds either a parseable
			// date/time text or "". The parsed value itself is not used, and the original text is
			// kept as given, not reformatted.
			if (!DateTime.TryParse(xcm_HrDetailString, out dt))
			{
				xcm_HrDetailString="";
			}

			List<SqlParameter> Parms = new List<SqlParameter>();

            Parms.Add(new SqlParameter("@xcm_PrinterID", xcm_PrinterID));
            Parms.Add(new SqlParameter("@xcm_prtMarkerSuppliesIndex", xcm_prtMarkerSuppliesIndex));
            Parms.Add(new SqlParameter("@xcm_prtMarkerSuppliesMarkerIndex", xcm_prtMarkerSuppliesMarkerIndex));
            Parms.Add(new SqlParameter("@xcm_HrDetailType", xcm_HrDetailType));
            Parms.Add(new SqlParameter("@xcm_HrDetailUnitClass", xcm_HrDetailUnitClass));
            Parms.Add(new SqlParameter("@xcm_HrDetailUnit", xcm_HrDetailUnit));
            Parms.Add(new SqlParameter("@xcm_HrDetailInteger", xcm_HrDetailInteger));
            Parms.Add(new SqlParameter("@xcm_HrDetailString", xcm_HrDetailString));
            Parms.Add(new SqlParameter("@xcm_HrDetailDescription", xcm_HrDetailDescription));



            // Every value is sent as a parameter, so the description and date text go in as given,
            // without quoting.
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, Insert, Parms);
        }

        /// <summary>
        /// Get HRDetail by PrinterID and supplies indexes
        /// </summary>
        /// <returns></returns>
        public IDataReader GetByPrinterID(int xcm_PrinterID, int xcm_prtMarkerSuppliesIndex, int xcm_prtMarkerSuppliesMarkerIndex)
        {
            // The three values are formatted straight into the SQL text. They are all ints, so
            // only digits and a possible minus sign reach the statement. Callers get back every
            // column, and zero, one or many rows.
            string selectStr = string.Format("select * from [xcmHrDetailTable] where " +
                                            "(xcm_PrinterID={0} and xcm_prtMarkerSuppliesIndex={1} and xcm_prtMarkerSuppliesMarkerIndex={2} )", xcm_PrinterID, xcm_prtMarkerSuppliesIndex, xcm_prtMarkerSuppliesMarkerIndex);
            return SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, selectStr);
        }


		/// <summary>
		/// Get inkstick usage by PrinterID
		/// </summary>
		/// <returns></returns>
		public IDataReader GetInkStickUsageByPrinterID(int xcm_PrinterID)
		{
			// The join matches on printer ID and supplies index only. The marker index is not
			// compared, so every detail row for a supply joins with that supply, whatever its
			// marker index. Rows are kept only for the fixed detail type, the fixed unit and the
			// two supplies types listed.
			string selectStr = string.Format("SELECT DT.xcm_HrDetailType,DT.xcm_HrDetailInteger,S.s_prtMarkerColorantValue,DT.xcm_HrDetailDescription,DT.xcm_HrDetailUnit " +
				                             "FROM Supplies  S " +
											 "INNER JOIN xcmHrDetailTable  DT " +
											 "ON S.s_printerID = DT.xcm_PrinterID " +
											 "AND DT.xcm_prtMarkerSuppliesIndex = S.s_prtmarkersuppliesindex " +
											 "WHERE(S.s_PrinterID = {0}) "+
											 "and DT.xcm_HrDetailType =20 " +
											 "and DT.xcm_HrDetailUnit =100 " +
											 "and (S.s_prtMarkerSuppliesType= 12 "+
											 "or S.s_prtMarkerSuppliesType= 3)",xcm_PrinterID);
			// The reader is handed to the caller, who must close it when finished. No ORDER BY is
			// given, so row order is not defined.
			return SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, selectStr);
		}

		/// <summary>
		/// Delete by PrinterID
		/// </summary>
		/// <param name="xcm_PrinterID"></param>
		public void DeleteByPrinterID(int xcm_PrinterID)
		{
			// This removes the detail rows for every supply and marker of the printer, not just
			// one supply.
			string Delete = "Delete from [xcmHrDetailTable] where xcm_PrinterID=@xcm_PrinterID";
			List<SqlParameter> Parms = new List<SqlParameter>();
			Parms.Add(new SqlParameter("@xcm_PrinterID", xcm_PrinterID));

			SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, Delete, Parms);
		}
		#endregion  //public methods
	}
}
