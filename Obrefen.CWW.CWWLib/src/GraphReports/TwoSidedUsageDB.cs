using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
namespace Obrefen.CWW.CWWLib.GraphReports {

	/// <summary>
	/// Report data access for two-sided usage graphs; every method returns an open reader that the
	/// caller must close.
	/// </summary>
	public class TwoSidedUsageDB : BaseDB, IGraphReport{
		#region Constructor 

		/// <summary>
		/// Left in for older callers; it relies on BaseDB's parameterless constructor for Dsn.
		/// </summary>
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public TwoSidedUsageDB()	{	}
		public TwoSidedUsageDB( string DSN ) : base( DSN ) { } 
			
		#endregion
		
		#region public Methods	

		/// <summary>
		/// Totals over the date range for the groups string, passed through unchanged.
		/// </summary>
		public IDataReader GetData(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_TwoSidedUsage" , sqlParams);
		}

		public IDataReader GetDataByDate(
			string groups, 
			DateTime startDate, 
			DateTime endDate, 
			string interval ){
			SqlParameter[] sqlParams = new SqlParameter[4];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);
			sqlParams[3] = new SqlParameter("@IntervalType", interval);

			// SqlHelper binds parameters by name, so these names must match the procedure's
			// exactly.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_TwoSidedUsage_ByDate" , sqlParams);
		}
		
		/// <summary>
		/// The ByDevice, ByManufacturer, ByModel and ByPrinterType methods differ only in procedure
		/// name; keep them consistent.
		/// </summary>
		public IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_TwoSidedUsage_ByDevice" , sqlParams);
		}
		
		public IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_TwoSidedUsage_ByManufacturer" , sqlParams);
		}
		
		public IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_TwoSidedUsage_ByModel" , sqlParams);
		}		
		
		public IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_TwoSidedUsage_ByPrinterType" , sqlParams);
		}		
		#endregion
	}
}
