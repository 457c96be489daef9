using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
namespace Obrefen.CWW.CWWLib.GraphReports {

	/// <summary>
	/// Report data access for color-usage graphs; every method returns an open reader that the
	/// caller has to close.
	/// </summary>
	public class ColorUsageDB : BaseDB, IGraphReport {
		
		#region Constructor 		

		/// <summary>
		/// Left in for older callers; it relies on BaseDB's parameterless constructor for Dsn.
		/// </summary>
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public ColorUsageDB()	{	}
		public ColorUsageDB( string DSN ) : base( DSN ) { }
		#endregion
		
		#region public Methods	
		/// <summary>
		/// Totals over the date range for the given groups string, which is passed through
		/// unchanged.
		/// </summary>
		public IDataReader GetData(string groups, DateTime startDate, DateTime endDate) {
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorUsage" , sqlParams);
		}

		public IDataReader GetDataByDate(
				string groups, 
				DateTime startDate, 
				DateTime endDate, 
				string interval){
			SqlParameter[] sqlParams = new SqlParameter[4];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);
			sqlParams[3] = new SqlParameter("@IntervalType", interval);

			// SqlHelper binds parameters by name, so the names here must match the procedure's
			// parameters exactly.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorUsage_ByDate" , sqlParams);
		}

		/// <summary>
		/// The grouping methods below share the same three parameters and differ only in the
		/// procedure they call.
		/// </summary>
		public IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorUsage_ByDevice" , sqlParams);
		}
		
		public IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorUsage_ByManufacturer" , sqlParams);
		}
		
		public IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorUsage_ByModel" , sqlParams);
		}		
		
		public IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorUsage_ByPrinterType" , sqlParams);
		}		
		#endregion
	}
}
