using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
namespace Obrefen.CWW.CWWLib.GraphReports {

	/// <summary>
	/// Report data access for large-format impression graphs; each method returns an open reader
	/// that the caller has to close.
	/// </summary>
	public class LargeImpressionUsageDB : BaseDB, IGraphReport
	{
		#region Constructor 
		/// <summary>
		/// Left in for older callers; Dsn then comes from BaseDB's parameterless constructor.
		/// </summary>
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public LargeImpressionUsageDB()	{	}
		public LargeImpressionUsageDB( string DSN ) : base( DSN ) { }
		#endregion

		#region public Methods	
		/// <summary>
		/// Totals for the date range; the groups string is passed through as given.
		/// </summary>
		public IDataReader GetData(string groups, DateTime startDate, DateTime endDate)
		{
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);
			
			// Get the records for the specified query.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_LargeImpressionUsage" , sqlParams );
		}

		public IDataReader GetDataByDate(
			string groups, 
			DateTime startDate, 
			DateTime endDate, 
			string interval )    {
			SqlParameter[] sqlParams = new SqlParameter[4];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);
			sqlParams[3] = new SqlParameter("@IntervalType", interval);

			// Parameter names must match those declared in the procedure, because binding is by
			// name.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_LargeImpressionUsage_ByDate" , sqlParams);
		}
		
		/// <summary>
		/// The grouping methods below share three parameters and differ only in which procedure
		/// they call.
		/// </summary>
		public IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_LargeImpressionUsage_ByDevice" , sqlParams);
		}
		
		public IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_LargeImpressionUsage_ByManufacturer" , sqlParams);
		}
		
		public IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_LargeImpressionUsage_ByModel" , sqlParams);
		}		
		
		public IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_LargeImpressionUsage_ByPrinterType" , sqlParams);
		}		
		#endregion
	}
}
