using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
namespace Obrefen.CWW.CWWLib.GraphReports {

	/// <summary>
	/// Report data access for function-usage graphs; each method returns an open reader that the
	/// caller must close.
	/// </summary>
	public class FunctionUsageDB : BaseDB, IGraphReport {
		#region Constructor 

		/// <summary>
		/// Left in for older callers; Dsn then comes from BaseDB's parameterless constructor.
		/// </summary>
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public FunctionUsageDB()	{	}
		public FunctionUsageDB( string DSN ) : base( DSN ) { }
		#endregion
		
		#region public Methods	
		/// <summary>
		/// Totals for the date range; groups is passed to the procedure unchanged.
		/// </summary>
		public IDataReader GetData(string groups, DateTime startDate, DateTime endDate) {
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_FunctionUsage" , sqlParams);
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

			// Parameter names are bound by name and must match the procedure's declaration.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_FunctionUsage_ByDate" , sqlParams);
		}
		
		/// <summary>
		/// The ByDevice, ByManufacturer, ByModel and ByPrinterType methods differ only in the
		/// procedure name; change them together.
		/// </summary>
		public IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_FunctionUsage_ByDevice" , sqlParams);
		}
		
		public IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_FunctionUsage_ByManufacturer" , sqlParams);
		}
		
		public IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_FunctionUsage_ByModel" , sqlParams);
		}		
		
		public IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_FunctionUsage_ByPrinterType" , sqlParams);
		}		
		#endregion
	}
}
